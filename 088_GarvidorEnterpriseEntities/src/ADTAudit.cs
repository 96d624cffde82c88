/*
 * Defines a persisted audit rule with a name, a description, created and modified times, erased
 * and enabled flags and a valid-record count. It links to a rule-set group, an audit action, a
 * work provider, the company and the users who created and last modified it. Fields are registered
 * in the base attribute collection before the IsNull wrapper is built over it, and each property
 * reads or writes one entry by string key. The Company, CreatedByUser and ModifiedByUser links all
 * target AeeBusRole and are told apart only by their association keys.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADTADT", "Audit_NET")]
	[AssociationAttribute("RuleSetGroup","RuleSetGroup",1,AggregationType.Composition, true)]
	[AssociationAttribute("ADTAuditAccion","ADTAuditAccion",1,AggregationType.Composition, true)]
	[AssociationAttribute("ADTAudit", "ADTResult",0,AggregationType.Composition, false)]
	[AssociationAttribute("ModifiedByUser","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("CreatedByUser","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1,AggregationType.Composition, true)]
	[AssociationAttribute("Company","AeeBusRole",1,AggregationType.Composition, true)]
    public class ADTAudit
    : DocumentEntity
    {
        private ADTAuditIsNull m_IsNull;
        public ADTAuditIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            // Text fields carry their size (description 255, name 50), while the DateTime, bool
            // and Int32 fields use 0.
            AddAttributeInfo("AuditDescription", 255, typeof(String));
            AddAttributeInfo("AuditName", 50, typeof(String));
            AddAttributeInfo("Created", 0, typeof(DateTime));
            AddAttributeInfo("Erased", 0, typeof(bool));
            AddAttributeInfo("IsEnabled", 0, typeof(bool));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            AddAttributeInfo("TotalValidRecord", 0, typeof(Int32));
        }

        public ADTAudit()
        {
            InitialiseAttributes();
            m_IsNull = new ADTAuditIsNull(this.Attributes);
        }
		
        public String AuditDescription
        {
            get { return  (Attributes["AuditDescription"].Value as String); }
            set { Attributes["AuditDescription"].Value = value; }
        }
		
        public String AuditName
        {
            get { return  (Attributes["AuditName"].Value as String); }
            set { Attributes["AuditName"].Value = value; }
        }
		
        public DateTime Created
        {
            // The DateTime and bool getters also unbox. A null stored Value therefore throws
            // instead of yielding a default date or false.
            get { return  ((DateTime) Attributes["Created"].Value); }
            set { Attributes["Created"].Value = value; }
        }
		
        public bool Erased
        {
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
            get { return  ((Int32) Attributes["TotalValidRecord"].Value); }
            set { Attributes["TotalValidRecord"].Value = value; }
        }
		
        public RuleSetGroup RuleSetGroup
        {
            // The cast throws InvalidCastException if the slot holds an object of another type. A
            // null from AsObject passes through as null.
            get { return ( (RuleSetGroup) (Associated["RuleSetGroup"].AsObject) ); }
            set { Associated["RuleSetGroup"].AsList.Replace(value);}
        }
		
        public ADTAuditAccion ADTAuditAccion
        {
            get { return ( (ADTAuditAccion) (Associated["ADTAuditAccion"].AsObject) ); }
            set { Associated["ADTAuditAccion"].AsList.Replace(value);}
        }
		
        /// <summary>
        /// This link has the same AeeBusRole target as CreatedByUser and Company, so passing the
        /// wrong association key reaches a different slot of the same type.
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
		
        public AeeBusRole Company
        {
            get { return ( (AeeBusRole) (Associated["Company"].AsObject) ); }
            set { Associated["Company"].AsList.Replace(value);}
        }
				
		#region Associations name constants

		// Associations
		public static class Association
		{
			/// <summary>
			/// There are six names here, one for each true-flagged association attribute above, and
			/// each equals the key its property uses.
			/// </summary>
			public const string RuleSetGroup="RuleSetGroup";
			public const string ADTAuditAccion="ADTAuditAccion";
			public const string ModifiedByUser="ModifiedByUser";
			public const string CreatedByUser="CreatedByUser";
			public const string WorkProvider="WorkProvider";
			public const string Company="Company";
		}

		#endregion
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			public const string AuditDescription="AuditDescription";
			public const string AuditName="AuditName";
			public const string Created="Created";
			public const string Erased="Erased";
			public const string IsEnabled="IsEnabled";
			public const string Modified="Modified";
			public const string TotalValidRecord="TotalValidRecord";
		}
		#endregion

    }

}
