/*
 * Links one repairer, held as an AeeBusRole, to one RateDefinition. The class has no values of its
 * own, so InitialiseAttributes registers nothing and both properties go through Associated.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "RATASO", "RATESMGMT")]
        [Association("Repairer", "AeeBusRole", 1, AggregationType.Use, true)]
        [Association("RateDefinition", "RateDefinition", 1, AggregationType.Use, true)]
        public class RateAssociation : DocumentEntity 
    {
        private RateAssociationIsNull m_IsNull;

        public RateAssociationIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
        }


        /// <summary>
        /// The empty registration step still runs before the IsNull wrapper is built, so the
        /// wrapper gets an Attributes collection with no registered keys.
        /// </summary>
        public RateAssociation()
        {
            InitialiseAttributes();
            m_IsNull = new RateAssociationIsNull(Attributes);
        }

        public static class Association
        {
            public const string Repairer = "Repairer";
            public const string RateDefinition = "RateDefinition";
        }

        /// <summary>
        /// Each link holds one record, which is read through AsObject and written by passing the
        /// new record to Replace on the link's list.
        /// </summary>
        public AeeBusRole Repairer { get { return (AeeBusRole)Associated[Association.Repairer].AsObject; } set { Associated[Association.Repairer].AsList.Replace(value); } }
        public RateDefinition RateDefinition { get { return (RateDefinition)Associated[Association.RateDefinition].AsObject; } set { Associated[Association.RateDefinition].AsList.Replace(value); } }
    }
}
