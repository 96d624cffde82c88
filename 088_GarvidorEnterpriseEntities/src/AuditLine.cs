/*
 * Holds one labour audit line: a short description, an overlap flag, a short reference and a
 * repair time, all in the base Attributes collection. Its only association names this class first
 * and points at ATLabour with an upper limit of ZeroOrOne, and no property exposes it here. The
 * constructor registers the four fields before building the IsNull helper. Each property reads or
 * writes its entry by the key in the nested Attribute class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ATAUDL", "LEGACY_NET")]
    [AssociationAttribute("AuditLine", 
                          "ATLabour", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    public class AuditLine : DocumentEntity
    {
        private AuditLineIsNull m_IsNull;
        public AuditLineIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Description and Reference are both registered with size 10. IsOverlapped is a Boolean
        /// and RepairTime a Double, each with size 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Description, 10, typeof(System.String));
            AddAttributeInfo(Attribute.IsOverlapped, 0, typeof(System.Boolean));
            AddAttributeInfo(Attribute.Reference, 10, typeof(System.String));
            AddAttributeInfo(Attribute.RepairTime, 0, typeof(System.Double));
        }

        public AuditLine()
        { 
            InitialiseAttributes();
            m_IsNull = new AuditLineIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// concise description that close the Audit entry conceptually 
        /// </summary>
        public System.String Description
        {
            get
            {
                return base.Attributes[Attribute.Description].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Description].Value = value;                
            }
        }

        public System.Boolean IsOverlapped
        {
            get
            {
                // IsOverlapped is only stored here. No code in this class reads it to change
                // RepairTime.
                return (System.Boolean)base.Attributes[Attribute.IsOverlapped].Value;
            }
            set
            {
                base.Attributes[Attribute.IsOverlapped].Value = value;                
            }
        }

        /// <summary>
        /// Activates a number from a specific table in order to get a given description about the Audit Entry.
        /// </summary>
        public System.String Reference
        {
            get
            {
                // Reference is kept as a size-10 string, and this class does no lookup with it.
                // The getter returns null when the stored value is null.
                return base.Attributes[Attribute.Reference].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Reference].Value = value;                
            }
        }

        /// <summary>
        /// The Repair Time is the driver for Total Labour. This variable explains the reason or additional repair information like TC (Two Complete) under Reference
        /// </summary>
        public System.Double RepairTime
        {
            get
            {
                // RepairTime is a Double, so a fractional time such as 1.5 is stored as given. A
                // null Value makes the cast throw NullReferenceException.
                return (System.Double)base.Attributes[Attribute.RepairTime].Value;
            }
            set
            {
                base.Attributes[Attribute.RepairTime].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string Description = "Description";
            public const string IsOverlapped = "IsOverlapped";
            public const string Reference = "Reference";
            public const string RepairTime = "RepairTime";
        }
        #endregion        
    }
}
