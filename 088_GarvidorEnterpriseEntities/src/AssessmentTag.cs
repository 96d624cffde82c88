/*
 * Holds a persisted, versioned tag record that stores four user-name strings and eight
 * single-valued links to site and business-role objects. The class attributes declare the storage
 * key and the associations. The nested constant classes supply the string keys that every property
 * uses. The constructor first registers the four string attributes, then builds the IsNull helper
 * over that same attribute collection. Getters and setters read and write straight through the
 * inherited Attributes and Associated indexers, so the object keeps no copy of any value.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Each Association's first argument is the lookup key used by the Associated indexer below, so
    /// it must match the constant in the nested Association class exactly. The link to Assessment
    /// is declared here but has no constant or property in this class.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "ASSTAG")]
    [Versioned]
    [Association("AssessmentTag", "Assessment", 1, AggregationType.None, false)]
    [Association("ApprovingSite", "MasterList_SiteId", 1, AggregationType.FromChild, true)]
    [Association("RepairerUser", "AeeBusRole", 1, AggregationType.FromChild, true)]
    [Association("RepairerSite", "MasterList_SiteId", 1, AggregationType.FromChild, true)]
    [Association("AssessorUser", "AeeBusRole", 1, AggregationType.FromChild, true)]
    [Association("ApprovingUser", "AeeBusRole", 1, AggregationType.FromChild, true)]
    [Association("AuthorisingUser", "AeeBusRole", 1, AggregationType.FromChild, true)]
    [Association("InsurerSite", "MasterList_SiteId", 1, AggregationType.FromChild, true)]
    [Association("AuthorisingSite", "MasterList_SiteId", 1, AggregationType.FromChild, true)]
    public class AssessmentTag : DocumentEntity
    {

        #region Attributes & Associations

        /// <summary>
        /// These strings are keys into the inherited Attributes collection. The same constant must
        /// be used both when the attribute is registered in InitialiseAttributes and when its
        /// property reads or writes it, or the lookup will not find the entry.
        /// </summary>
        public static class Attribute
        {
            public const string ApprovingUserName = "ApprovingUserName";
            public const string AssessorUserName = "AssessorUserName";
            public const string AuthorisingUserName = "AuthorisingUserName";
            public const string EstimatingUserName = "EstimatingUserName";
        }

        /// <summary>
        /// Each name must equal the first argument of a class-level Association attribute, because
        /// the associated properties look their links up by these strings.
        /// </summary>
        public static class Association
        {
            public const string ApprovingSite = "ApprovingSite";
            public const string RepairerUser = "RepairerUser";
            public const string RepairerSite = "RepairerSite";
            public const string AssessorUser = "AssessorUser";
            public const string ApprovingUser = "ApprovingUser";
            public const string AuthorisingUser = "AuthorisingUser";
            public const string InsurerSite = "InsurerSite";
            public const string AuthorisingSite = "AuthorisingSite";
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// This is built over the same Attributes collection that the properties write to, so it
        /// reflects the current attribute values rather than a snapshot.
        /// </summary>
        AssessmentTagIsNull m_IsNull;

        #endregion

        #region Properties

        public AssessmentTagIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion

        #region Constructors

        //------------------------------------------------------------------------
        // Purpose: Initialises attributes. This must be defined once for each 
        // constructor and should be the first item in the constructor. The class
        // invariant should not be validate in these constructors because the 
        // initial attribute values are partially or fully undefined.
        //------------------------------------------------------------------------
        private void InitialiseAttributes()
        {
            // Each user name is registered as a string with a size of 64. Registration has to
            // happen before any property is used, since every getter and setter indexes Attributes
            // by these names.
            AddAttributeInfo(Attribute.ApprovingUserName, 64, typeof(string));
            AddAttributeInfo(Attribute.AssessorUserName, 64, typeof(string));
            AddAttributeInfo(Attribute.AuthorisingUserName, 64, typeof(string));
            AddAttributeInfo(Attribute.EstimatingUserName, 64, typeof(string));
        }

        //------------------------------------------------------------------------
        // Purpose
        //		This creates an instance of the class and sets the members to valid
        //		initial values.
        //------------------------------------------------------------------------
        public AssessmentTag()
            : base()
        {
            InitialiseAttributes();
            // This must come after InitialiseAttributes so that the helper receives a collection
            // that already holds the four registered attributes.
            m_IsNull = new AssessmentTagIsNull(Attributes);
        }

        #endregion

        #region Attribute Properties

        public String ApprovingUserName
        {
            // The "as String" cast gives null when the stored value is null or not a string,
            // instead of throwing. The other three user-name getters behave the same way.
            get { return Attributes[Attribute.ApprovingUserName].Value as String; }
            set { Attributes[Attribute.ApprovingUserName].Value = value; }
        }

        public String AssessorUserName
        {
            get { return Attributes[Attribute.AssessorUserName].Value as String; }
            set { Attributes[Attribute.AssessorUserName].Value = value; }
        }

        public String AuthorisingUserName
        {
            get { return Attributes[Attribute.AuthorisingUserName].Value as String; }
            set { Attributes[Attribute.AuthorisingUserName].Value = value; }
        }

        public String EstimatingUserName
        {
            get { return Attributes[Attribute.EstimatingUserName].Value as String; }
            set { Attributes[Attribute.EstimatingUserName].Value = value; }
        }

        #endregion

        #region Bidirectional Associated Properties

        public MasterList_SiteId ApprovingSite
        {
            // The getter casts the single-object view of the association, so a stored object of
            // another type makes the cast throw.
            get { return (MasterList_SiteId)Associated[Association.ApprovingSite].AsObject; }
            // The setter hands the value to Replace on the list view rather than assigning it. All
            // eight associated properties below follow this same read-as-object,
            // write-through-list pattern.
            set { Associated[Association.ApprovingSite].AsList.Replace(value); }
        }

        public AeeBusRole RepairerUser
        {
            get { return (AeeBusRole)Associated[Association.RepairerUser].AsObject; }
            set { Associated[Association.RepairerUser].AsList.Replace(value); }
        }

        public MasterList_SiteId RepairerSite
        {
            get { return (MasterList_SiteId)Associated[Association.RepairerSite].AsObject; }
            set { Associated[Association.RepairerSite].AsList.Replace(value); }
        }

        public AeeBusRole AssessorUser
        {
            get { return (AeeBusRole)Associated[Association.AssessorUser].AsObject; }
            set { Associated[Association.AssessorUser].AsList.Replace(value); }
        }

        public AeeBusRole ApprovingUser
        {
            get { return (AeeBusRole)Associated[Association.ApprovingUser].AsObject; }
            set { Associated[Association.ApprovingUser].AsList.Replace(value); }
        }

        public AeeBusRole AuthorisingUser
        {
            get { return (AeeBusRole)Associated[Association.AuthorisingUser].AsObject; }
            set { Associated[Association.AuthorisingUser].AsList.Replace(value); }
        }

        public MasterList_SiteId InsurerSite
        {
            get { return (MasterList_SiteId)Associated[Association.InsurerSite].AsObject; }
            set { Associated[Association.InsurerSite].AsList.Replace(value); }
        }

        public MasterList_SiteId AuthorisingSite
        {
            // This is the last associated property. Any new association needs its class attribute,
            // a constant and a property added with matching names.
            get { return (MasterList_SiteId)Associated[Association.AuthorisingSite].AsObject; }
            set { Associated[Association.AuthorisingSite].AsList.Replace(value); }
        }

        #endregion


    }
}
