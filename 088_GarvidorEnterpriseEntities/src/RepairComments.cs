/*
 * Defines a persistent comment record with two free-text fields, a part comment and a repair
 * comment, each registered with size limit 250, and declares a link to Repair. The constructor
 * registers both attributes and then builds the IsNull helper over the same Attributes collection.
 * The properties read and write values in that collection by name, and the Attribute constants
 * hold those same names for callers.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Validation;
using Garvidor.Common.BaseContracts.Persistence;
using Garvidor.Common.BaseContracts.Validation;
using Garvidor.Common.BaseContracts.UserSessions;


using Garvidor.Common.BaseEntities.CustomAttributes;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","RECOMM")]
    [Versioned]
    [AssociationAttribute("RepairComments", "Repair", 1, AggregationType.Association, false)]
    public class RepairComments : DocumentEntity
    {
        #region class RepairCommentsIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private RepairCommentsIsNull m_IsNull = null;

        public RepairCommentsIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class RepairCommentsIsNull

        private void InitialiseAttributes()
        {
            // These keys must match the property keys and the Attribute constants exactly;
            // renaming one alone leaves a property reading a key that was never registered.
            AddAttributeInfo("PartComment", 250, typeof(System.String));
            AddAttributeInfo("RepairComment", 250, typeof(System.String));
        }
        
        public RepairComments() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new RepairCommentsIsNull(Attributes);
        }

        #region Attribute and association access
        public System.String PartComment
        {
            // The as cast yields null when the stored value is null or is not a string.
            get { return Attributes["PartComment"].Value as System.String; }
            set { Attributes["PartComment"].Value = value as object; }
        }
        public System.String RepairComment
        {
            get { return Attributes["RepairComment"].Value as System.String; }
            set { Attributes["RepairComment"].Value = value as object; }
        }
        #endregion // Attribute and association access

        #region Constants
        public static class Attribute
        {
            public const string PartComment = "PartComment";
            public const string RepairComment = "RepairComment";
        }
        #endregion // Constants
    }
}
