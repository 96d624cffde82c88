/*
 * Defines a persisted audit history record that carries ADTAudit's created and modified times,
 * erased and enabled flags and valid-record count, but no audit name or description. It keeps the
 * same six links under the same association names. Keys are registered in the base attribute
 * collection before the IsNull wrapper is built, and each property reads or writes one entry by
 * its string key.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Every association here has the flag true and a matching property. Unlike ADTAudit, this
    /// record has no ADTResult link.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "ADTADH", "Audit_NET")]
	[AssociationAttribute("RuleSetGroup","RuleSetGroup",1,AggregationType.Composition, true)]
	[AssociationAttribute("ADTAuditAccion","ADTAuditAccion",1,AggregationType.Composition, true)]
	[AssociationAttribute("Company","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("ModifiedByUser","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("CreatedByUser","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1,AggregationType.Composition, true)]
    public class ADTAuditHistory
    : DocumentEntity
    {
        private ADTAuditHistoryIsNull m_IsNull;
        public ADTAuditHistoryIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            // The key strings and types match ADTAudit's fields of the same names, so both records
            // use the same Attribute constant values for these five fields.
            AddAttributeInfo("Created", 0, typeof(DateTime));
            AddAttributeInfo("Erased", 0, typeof(bool));
            AddAttributeInfo("IsEnabled", 0, typeof(bool));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            AddAttributeInfo("TotalValidRecord", 0, typeof(Int32));
        }

        public ADTAuditHistory()
        {
            InitialiseAttributes();
            m_IsNull = new ADTAuditHistoryIsNull(this.Attributes);
        }
		
        public DateTime Created
        {
            get { return  ((DateTime) Attributes["Created"].Value); }
            set { Attributes["Created"].Value = value; }
        }
		
        public bool Erased
        {
            // This is an unboxing cast, so a null or non-bool stored Value throws instead of
            // reading as false.
            get { return  ((bool) Attributes["Erased"].Value); }
            set { Attributes["Erased"].Value = value; }
        }
		
        public bool IsEnabled
        {
            get { return  ((bool) Attributes["IsEnabled"].Value); }
            set { Attributes["IsEnabled"].Value = value; }
        }
		
        public DateTime Modified
        {
            get { return  ((DateTime) Attributes["Modified"].Value); }
            set { Attributes["Modified"].Value = value; }
        }
		
        public Int32 TotalValidRecord
        {
            // Reads the value as Int32 by unboxing, so a null Value throws rather than giving 0.
            get { return  ((Int32) Attributes["TotalValidRecord"].Value); }
            set { Attributes["TotalValidRecord"].Value = value; }
        }
		
        public RuleSetGroup RuleSetGroup
        {
            get { return ( (RuleSetGroup) (Associated["RuleSetGroup"].AsObject) ); }
            set { Associated["RuleSetGroup"].AsList.Replace(value);}
        }
		
        public ADTAuditAccion ADTAuditAccion
        {
            get { return ( (ADTAuditAccion) (Associated["ADTAuditAccion"].AsObject) ); }
            // Reads the one linked action through AsObject. The setter goes through
            // AsList.Replace, so assigning null passes null to Replace.
            set { Associated["ADTAuditAccion"].AsList.Replace(value);}
        }
		
        public AeeBusRole Company
        {
            get { return ( (AeeBusRole) (Associated["Company"].AsObject) ); }
            set { Associated["Company"].AsList.Replace(value);}
        }
		
        /// <summary>
        /// ModifiedByUser, CreatedByUser and Company all hold AeeBusRole objects and differ only in
        /// their key.
        /// </summary>
        public AeeBusRole ModifiedByUser
        {
            get { return ( (AeeBusRole) (Associated["ModifiedByUser"].AsObject) ); }
            set { Associated["ModifiedByUser"].AsList.Replace(value);}
        }
		
        public AeeBusRole CreatedByUser
        {
            get { return ( (AeeBusRole) (Associated["CreatedByUser"].AsObject) ); }
            set { Associated["CreatedByUser"].AsList.Replace(value);}
        }
		
        public WorkProvider WorkProvider
        {
            get { return ( (WorkProvider) (Associated["WorkProvider"].AsObject) ); }
            set { Associated["WorkProvider"].AsList.Replace(value);}
        }
				
		#region Associations name constants

		// Associations
		public static class Association
		{
			/// <summary>
			/// These must stay equal to the literal keys used in the properties and in the first
			/// argument of the association attributes.
			/// </summary>
			public const string RuleSetGroup="RuleSetGroup";
			public const string ADTAuditAccion="ADTAuditAccion";
			public const string Company="Company";
			public const string ModifiedByUser="ModifiedByUser";
			public const string CreatedByUser="CreatedByUser";
			public const string WorkProvider="WorkProvider";
		}

		#endregion
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string Created="Created";
			public const string Erased="Erased";
			public const string IsEnabled="IsEnabled";
			public const string Modified="Modified";
			public const string TotalValidRecord="TotalValidRecord";
		}
		#endregion

    }

}
