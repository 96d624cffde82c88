/*
 * Defines a persisted link record with no fields of its own that ties an ADTEmail to a work
 * provider and a company role. Each property reads its single linked object from the Associated
 * collection by key and writes through AsList.Replace.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ADTECM", "Audit_NET")]
	[AssociationAttribute("ADTEmail","ADTEmail",1,AggregationType.Composition, true)]
	[AssociationAttribute("WorkProvider","WorkProvider",1,AggregationType.Composition, true)]
	[AssociationAttribute("AeeBusRole","AeeBusRole",1,AggregationType.Composition, true)]
    public class ADTEmailCompany
    : DocumentEntity
    {
        private ADTEmailCompanyIsNull m_IsNull;
        public ADTEmailCompanyIsNull IsNull
        {
            get { return m_IsNull; }
        }


        /// <summary>
        /// Registers nothing, so the IsNull wrapper is built over an attribute collection to which
        /// this class adds no entries.
        /// </summary>
        private void InitialiseAttributes()
        {
        }

        public ADTEmailCompany()
        {
            InitialiseAttributes();
            m_IsNull = new ADTEmailCompanyIsNull(this.Attributes);
        }
		
        public ADTEmail ADTEmail
        {
            get { return ( (ADTEmail) (Associated["ADTEmail"].AsObject) ); }
            set { Associated["ADTEmail"].AsList.Replace(value);}
        }
		
        public WorkProvider WorkProvider
        {
            get { return ( (WorkProvider) (Associated["WorkProvider"].AsObject) ); }
            set { Associated["WorkProvider"].AsList.Replace(value);}
        }
		
        /// <summary>
        /// Here the property, the association key and the target type all share the name
        /// AeeBusRole, unlike the Company key used by other records.
        /// </summary>
        public AeeBusRole AeeBusRole
        {
            get { return ( (AeeBusRole) (Associated["AeeBusRole"].AsObject) ); }
            set { Associated["AeeBusRole"].AsList.Replace(value);}
        }
				
		#region Associations name constants

		// Associations
		public static class Association
		{
			public const string ADTEmail="ADTEmail";
			public const string WorkProvider="WorkProvider";
			public const string AeeBusRole="AeeBusRole";
		}

		#endregion

    }

}
