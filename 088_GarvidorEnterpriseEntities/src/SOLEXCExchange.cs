/*
 * Defines a persistent broker exchange setting: a name with size limit 100, a link to the service
 * it belongs to and a link to its exchange type. The constructor registers the name before
 * building the IsNull helper over the attributes. Both links are read through Associated and
 * replaced through its list view. The link from queues to an exchange is declared here only by its
 * role name and is exposed as a property on SOLEXCQueue.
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
    [PersistenceInfo("OBID","SLXCEX", "SolarisExchange")]
    [AssociationAttribute("SOLEXCService", "SOLEXCService", 1, AggregationType.Composition, true)]
    [AssociationAttribute("SOLEXCExcType", "SOLEXCExcType", 1, AggregationType.Composition, true)]
    [AssociationAttribute("SOLEXCExchange", "SOLEXCQueue", 0, AggregationType.Composition, false)]
    public class SOLEXCExchange : DocumentEntity
    {
        #region class SOLEXCExchangeIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private SOLEXCExchangeIsNull m_IsNull = null;

        public SOLEXCExchangeIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class SOLEXCExchangeIsNull

        public static class Association
        {
            public const string SOLEXCService = "SOLEXCService";
            public const string SOLEXCExcType = "SOLEXCExcType";
        }

        public static class Attribute
        {
            public const string Name = "Name";
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Name", 100, typeof(System.String));
        }
        
        public SOLEXCExchange() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new SOLEXCExchangeIsNull(Attributes);
        }

        #region Attribute and association access
        public System.String Name
        {
            get { return Attributes["Name"].Value as System.String; }
            set { Attributes["Name"].Value = value as object; }
        }
        public Garvidor.Enterprise.Entities.SOLEXCService SOLEXCService
        {
            // The cast throws if the linked object is not a SOLEXCService; a null result passes
            // through as null.
            get { return (Garvidor.Enterprise.Entities.SOLEXCService)Associated["SOLEXCService"].AsObject; }
            set { Associated["SOLEXCService"].AsList.Replace(value); }
        }
        public Garvidor.Enterprise.Entities.SOLEXCExcType SOLEXCExcType
        {
            get { return (Garvidor.Enterprise.Entities.SOLEXCExcType)Associated["SOLEXCExcType"].AsObject; }
            set { Associated["SOLEXCExcType"].AsList.Replace(value); }
        }
        #endregion // Attribute and association access
    }
}
