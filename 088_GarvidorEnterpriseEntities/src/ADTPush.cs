/*
 * Defines a persisted record of one claim-assessment push, holding assessment and claim reference
 * numbers, a WAN string, created and modified times and a push status. It links to a rule-set
 * group, a company role and a work provider. Fields are registered in the base attribute
 * collection before the IsNull wrapper is built over it, and each property reads or writes one
 * entry by key.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADTPHS", "Audit_NET")]
	[AssociationAttribute("RuleSetGroup","RuleSetGroup",1,AggregationType.Composition, true)]
	[AssociationAttribute("AeeBusRole","AeeBusRole",1,AggregationType.Composition, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1,AggregationType.Composition, true)]
    public class ADTPush
    : DocumentEntity
    {
        private ADTPushIsNull m_IsNull;
        public ADTPushIsNull IsNull
        {
            get { return m_IsNull; }
        }


        private void InitialiseAttributes()
        {
            // AssessmentNumber is sized 8, ClaimReferenceNumber 50 and WAN 20, while the DateTime
            // and status enum fields use 0.
            AddAttributeInfo("AssessmentNumber", 8, typeof(String));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
            AddAttributeInfo("Created", 0, typeof(DateTime));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            AddAttributeInfo("PushStatus", 0, typeof(ADTPushStatusEnum));
            AddAttributeInfo("WAN", 20, typeof(String));
        }

        public ADTPush()
        {
            InitialiseAttributes();
            m_IsNull = new ADTPushIsNull(this.Attributes);
        }
		
        public String AssessmentNumber
        {
            // Returns null when the stored Value is not a string, because the read uses as.
            get { return  (Attributes["AssessmentNumber"].Value as String); }
            set { Attributes["AssessmentNumber"].Value = value; }
        }
		
        public String ClaimReferenceNumber
        {
            get { return  (Attributes["ClaimReferenceNumber"].Value as String); }
            set { Attributes["ClaimReferenceNumber"].Value = value; }
        }
		
        public DateTime Created
        {
            // The DateTime getters unbox, so a null stored Value throws instead of returning
            // DateTime.MinValue.
            get { return  ((DateTime) Attributes["Created"].Value); }
            set { Attributes["Created"].Value = value; }
        }
		
        public DateTime Modified
        {
            get { return  ((DateTime) Attributes["Modified"].Value); }
            set { Attributes["Modified"].Value = value; }
        }
		
        public ADTPushStatusEnum PushStatus
        {
            // Unboxes the stored value to ADTPushStatusEnum, so a null Value throws on read.
            get { return  ((ADTPushStatusEnum) Attributes["PushStatus"].Value); }
            set { Attributes["PushStatus"].Value = value; }
        }
		
        public String WAN
        {
            get { return  (Attributes["WAN"].Value as String); }
            set { Attributes["WAN"].Value = value; }
        }
		
        public RuleSetGroup RuleSetGroup
        {
            get { return ( (RuleSetGroup) (Associated["RuleSetGroup"].AsObject) ); }
            set { Associated["RuleSetGroup"].AsList.Replace(value);}
        }
		
        /// <summary>
        /// This link is keyed AeeBusRole rather than Company as in ADTAudit, so code that moves
        /// between these records must switch keys.
        /// </summary>
        public AeeBusRole AeeBusRole
        {
            get { return ( (AeeBusRole) (Associated["AeeBusRole"].AsObject) ); }
            set { Associated["AeeBusRole"].AsList.Replace(value);}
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
			public const string RuleSetGroup="RuleSetGroup";
			public const string AeeBusRole="AeeBusRole";
			public const string WorkProvider="WorkProvider";
		}

		#endregion
				#region Attribute name constants

		// Attributes
		public static class Attribute
		{
			/// <summary>
			/// These keys must match the literals in InitialiseAttributes and in the getters, which
			/// repeat the strings rather than using these constants.
			/// </summary>
			public const string AssessmentNumber="AssessmentNumber";
			public const string ClaimReferenceNumber="ClaimReferenceNumber";
			public const string Created="Created";
			public const string Modified="Modified";
			public const string PushStatus="PushStatus";
			public const string WAN="WAN";
		}
		#endregion

    }

}
