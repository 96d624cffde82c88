/*
 * Holds one uploaded file for an assessment case. Its bytes, creation time and file name live in a
 * name-keyed Attributes collection, while the links to the assessment, the process document and
 * the uploading business role live in Associated. The constructor registers the three attribute
 * entries and then builds the IsNull helper over that same collection. Every typed property then
 * reads and writes through string keys that must match the registered names.
 */
namespace Garvidor.Enterprise.Entities

{
    #region Using Directives

    using System;
    using System.Xml.XPath;

    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #endregion

    /// <summary>
    /// Represents the AoCaseAttachment.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASATT", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("ProcessDocum", "AoCaseProcessDocum", 1, AggregationType.Composition, true)]
    [AssociationAttribute("UploadedBy", "AeeBusRole", 1, AggregationType.Composition, true)]
    [AssociationAttribute("AoCaseAttachment", "AoCaseComments", 0, AggregationType.Composition, false)]
    public class AoCaseAttachment : DocumentEntity
    {
        private AoCaseAttachmentIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseAttachmentIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            // Registers the entries that the typed properties index by name, so a property whose
            // key is not registered here has nothing to read. Only FileName gets a nonzero second
            // argument.
            this.AddAttributeInfo("Content", 0, typeof(Byte[]));
            this.AddAttributeInfo("CreationDate", 0, typeof(DateTime));
            this.AddAttributeInfo("FileName", 255, typeof(String));
        }

        public AoCaseAttachment()
        {
            InitialiseAttributes();

            // Runs after InitialiseAttributes so the IsNull helper is given a collection that
            // already holds all three entries.
            this.m_IsNull = new AoCaseAttachmentIsNull(this.Attributes);
        }

        public Byte[] Content
        {
            get
            {
                return this.Attributes["Content"].Value as Byte[];
            }
            set
            {
                this.Attributes["Content"].Value = value;
            }
        }
        /// <summary>
        /// CreationDate unboxes with a direct cast, so reading it while the stored value is null
        /// throws instead of giving a default. Content and FileName use as and yield null in that
        /// case.
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return (DateTime)this.Attributes["CreationDate"].Value;
            }
            set
            {
                this.Attributes["CreationDate"].Value = value;
            }
        }
        public String FileName
        {
            get
            {
                return this.Attributes["FileName"].Value as String;
            }
            set
            {
                this.Attributes["FileName"].Value = value;
            }
        }
        /// <summary>
        /// Reading casts whatever Associated holds to AoAssessment: a null object comes back as
        /// null, but an object of another type throws. Writing replaces the list contents with the
        /// single value given.
        /// </summary>
        public AoAssessment AoAssessment
        {
            get
            {
                return (AoAssessment)this.Associated["AoAssessment"].AsObject;
            }
            set
            {
                this.Associated["AoAssessment"].AsList.Replace(value);
            }
        }
        public AoCaseProcessDocum ProcessDocum
        {
            get
            {
                return (AoCaseProcessDocum)this.Associated["ProcessDocum"].AsObject;
            }
            set
            {
                this.Associated["ProcessDocum"].AsList.Replace(value);
            }
        }
        public AeeBusRole UploadedBy
        {
            get
            {
                return (AeeBusRole)this.Associated["UploadedBy"].AsObject;
            }
            set
            {
                this.Associated["UploadedBy"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// These constants must stay equal to the literals used inside the properties. The link
        /// named for AoCaseComments appears only in the attribute list, with 0 and false, and has
        /// no constant or property here.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String ProcessDocum = "ProcessDocum";
            public const String UploadedBy = "UploadedBy";
    }
        public static class Attribute
    {
            public const String Content = "Content";
            public const String CreationDate = "CreationDate";
            public const String FileName = "FileName";
    }
        #endregion
    }
}
