/*
 * Defines a persisted audit action record with two enum fields, the action and the audit type,
 * both registered with size 0 in the base attribute collection before the IsNull wrapper is built
 * over it. Both association attributes name this class toward ADTAudit and ADTAuditHistory with
 * the flag false, so there are no link properties. Those two records reach this one through their
 * own ADTAuditAccion property.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADTAAC", "Audit_NET")]
	[AssociationAttribute("ADTAuditAccion", "ADTAudit",0,AggregationType.Composition,false)]
	[AssociationAttribute("ADTAuditAccion", "ADTAuditHistory",0,AggregationType.Composition, false)]
    public class ADTAuditAccion
    : DocumentEntity
    {
        private ADTAuditAccionIsNull m_IsNull;
        public ADTAuditAccionIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            AddAttributeInfo("AuditAction", 0, typeof(ADTActionEnum));
            AddAttributeInfo("TypeAudit", 0, typeof(ADTTypeAuditEnum));
        }

        public ADTAuditAccion()
        {
            InitialiseAttributes();
            m_IsNull = new ADTAuditAccionIsNull(this.Attributes);
        }
		
        public ADTActionEnum AuditAction
        {
            // Casts the stored boxed value to the enum, so a null Value throws on read.
            get { return  ((ADTActionEnum) Attributes["AuditAction"].Value); }
            set { Attributes["AuditAction"].Value = value; }
        }
		
        public ADTTypeAuditEnum TypeAudit
        {
            get { return  ((ADTTypeAuditEnum) Attributes["TypeAudit"].Value); }
            set { Attributes["TypeAudit"].Value = value; }
        }
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string AuditAction="AuditAction";
			public const string TypeAudit="TypeAudit";
		}
		#endregion

    }

}
