/*
 * Holds persisted settings for web-service push delivery: an endpoint user and password, client
 * and network credential text, a WSBinding text and an IsREST flag, all behind typed properties
 * over the keyed attribute collection. It declares a composition link toward the AGTPushConfigINS
 * record, passing 0 where the other records pass 1. It exposes no property for that link.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AGTPHC", "GalvoVan_NET")]
    [Serializable]
	[Association("AGTPushConfigHDR", "AGTPushConfigINS", 0, AggregationType.Composition, false)]
	public class AGTPushConfigHDR : DocumentEntity 
	{
        #region Properties
        private AGTPushConfigHDRIsNull m_IsNull;
        public AGTPushConfigHDRIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // ClientCredentials, NetworkCredential and WSBinding carry size 0, while EndPointUser
            // and EndPointPassword are capped at 255.
            AddAttributeInfo("ClientCredentials", 0, typeof(String));
            AddAttributeInfo("EndPointPassword", 255, typeof(String));
            AddAttributeInfo("EndPointUser", 255, typeof(String));
            AddAttributeInfo("IsREST", 0, typeof(Boolean));
            AddAttributeInfo("NetworkCredential", 0, typeof(String));
            AddAttributeInfo("WSBinding", 0, typeof(String));
        }

        /// <summary>
        /// These keys must match the strings in InitialiseAttributes and in the property bodies
        /// exactly, since every lookup is by name.
        /// </summary>
        public static class Attribute
        {
            public const string ClientCredentials = "ClientCredentials";
            public const string EndPointPassword = "EndPointPassword";
            public const string EndPointUser = "EndPointUser";
            public const string IsREST = "IsREST";
            public const string NetworkCredential = "NetworkCredential";
            public const string WSBinding = "WSBinding";
        }
        #endregion

        /// <summary>
        /// The attributes are registered before the null-flag helper is created, so the collection
        /// it receives already holds all six entries.
        /// </summary>
        public AGTPushConfigHDR()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTPushConfigHDRIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public String ClientCredentials {
            get {
                return Attributes["ClientCredentials"].Value as String;
            }
            set {
                Attributes["ClientCredentials"].Value = value;
            }
        }

        public String EndPointPassword {
            get {
                return Attributes["EndPointPassword"].Value as String;
            }
            set {
                Attributes["EndPointPassword"].Value = value;
            }
        }

        public String EndPointUser {
            get {
                return Attributes["EndPointUser"].Value as String;
            }
            set {
                Attributes["EndPointUser"].Value = value;
            }
        }

        /// <summary>
        /// IsREST is the only non-string field. Its getter unboxes to Boolean and throws when no
        /// value is stored, whereas every string getter returns null instead.
        /// </summary>
        public Boolean IsREST {
            get {
                return (Boolean)(Attributes["IsREST"].Value);
            }
            set {
                Attributes["IsREST"].Value = value;
            }
        }

        public String NetworkCredential {
            get {
                return Attributes["NetworkCredential"].Value as String;
            }
            set {
                Attributes["NetworkCredential"].Value = value;
            }
        }

        public String WSBinding {
            get {
                return Attributes["WSBinding"].Value as String;
            }
            set {
                Attributes["WSBinding"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}
