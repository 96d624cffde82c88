/*
 * Defines a persistent queue setting: a queue name and a routing key, each with size limit 100,
 * linked to an exchange and a queue type. The constructor registers both strings before building
 * the IsNull helper over them. The exchange and queue-type links are read through Associated and
 * replaced through its list view. Per-company rows point back to a queue through the SOLEXCQueue
 * role declared here, which has no accessor on this side.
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
    [PersistenceInfo("OBID","SLXCQE", "SolarisExchange")]
    [AssociationAttribute("SOLEXCExchange", "SOLEXCExchange", 1, AggregationType.Composition, true)]
    [AssociationAttribute("SOLEXCQueue", "SOLEXCQueueByCompany", 0, AggregationType.Composition, false)]
    [AssociationAttribute("SOLEXCQueueType", "SOLEXCQueueType", 1, AggregationType.Composition, true)]
    public class SOLEXCQueue : DocumentEntity
    {
        #region class SOLEXCQueueIsNull
        private SOLEXCQueueIsNull m_IsNull = null;

        public SOLEXCQueueIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class SOLEXCQueueIsNull

        /// <summary>
        /// Lists only the two roles declared with true, so the per-company role name is not
        /// available from this class.
        /// </summary>
        public static class Association
        {
            public const string SOLEXCExchange = "SOLEXCExchange";
            public const string SOLEXCQueueType = "SOLEXCQueueType";
        }

        public static class Attribute
        {
            public const string Name = "Name";
            public const string RoutingKey = "RoutingKey";
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Name", 100, typeof(System.String));
            AddAttributeInfo("RoutingKey", 100, typeof(System.String));
        }
        
        public SOLEXCQueue() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new SOLEXCQueueIsNull(Attributes);
        }

        #region Attribute and association access
        public System.String Name
        {
            get { return Attributes["Name"].Value as System.String; }
            set { Attributes["Name"].Value = value as object; }
        }
        public System.String RoutingKey
        {
            // RoutingKey is kept as its own string beside Name; this class sets no relation
            // between the two.
            get { return Attributes["RoutingKey"].Value as System.String; }
            set { Attributes["RoutingKey"].Value = value as object; }
        }
        public Garvidor.Enterprise.Entities.SOLEXCExchange SOLEXCExchange
        {
            // The cast throws if the linked object is not a SOLEXCExchange; a null result passes
            // through as null.
            get { return (Garvidor.Enterprise.Entities.SOLEXCExchange)Associated["SOLEXCExchange"].AsObject; }
            set { Associated["SOLEXCExchange"].AsList.Replace(value); }
        }
        public Garvidor.Enterprise.Entities.SOLEXCQueueType SOLEXCQueueType
        {
            get { return (Garvidor.Enterprise.Entities.SOLEXCQueueType)Associated["SOLEXCQueueType"].AsObject; }
            set { Associated["SOLEXCQueueType"].AsList.Replace(value); }
        }
        #endregion // Attribute and association access
    }
}
