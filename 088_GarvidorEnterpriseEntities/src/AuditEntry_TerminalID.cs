/*
 * Stores a single AuditModeEnum value for an audit entry, registered in the base Attributes
 * collection before the IsNull helper is built. Its one association names this class first and
 * points at MasterList_TerminalId with an upper limit of ZeroOrOne, and no property exposes it.
 * PersistenceInfo passes a third argument, the same one that AuditLine uses.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "AUDTID", "LEGACY_NET")]
    [AssociationAttribute("AuditEntry_TerminalID", 
                          "MasterList_TerminalId", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    public class AuditEntry_TerminalID : DocumentEntity
    {
        private AuditEntry_TerminalIDIsNull m_IsNull;
        public AuditEntry_TerminalIDIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.AuditMode, 0, typeof(Garvidor.Enterprise.Entities.AuditModeEnum));
        }

        public AuditEntry_TerminalID()
        { 
            InitialiseAttributes();
            m_IsNull = new AuditEntry_TerminalIDIsNull(base.Attributes);
        }

        #region Attributes

        public Garvidor.Enterprise.Entities.AuditModeEnum AuditMode
        {
            get
            {
                // Direct enum unboxing, so a null Value throws NullReferenceException rather than
                // returning the enum's zero member.
                return (Garvidor.Enterprise.Entities.AuditModeEnum)base.Attributes[Attribute.AuditMode].Value;
            }
            set
            {
                base.Attributes[Attribute.AuditMode].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string AuditMode = "AuditMode";
        }
        #endregion        
    }
}
