/*
 * Defines connection settings for a message-broker service: host, name, credentials, port, an SSL
 * flag, a protocol version number and a virtual host. The constructor registers the eight
 * attributes with their types and size limits before building the IsNull helper over them. Each
 * property reads or writes its value in the Attributes collection by name, and the values come
 * back unchanged. Exchanges refer back to a service through the SOLEXCService role.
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
    [PersistenceInfo("OBID","SLXCSV", "SolarisExchange")]
    [AssociationAttribute("SOLEXCService", "SOLEXCExchange", 0, AggregationType.Composition, false)]
    public class SOLEXCService : DocumentEntity
    {
        #region class SOLEXCServiceIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private SOLEXCServiceIsNull m_IsNull = null;

        public SOLEXCServiceIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class SOLEXCServiceIsNull

        public static class Attribute
        {
            public const string Host = "Host";
            public const string Name = "Name";
            public const string Password = "Password";
            public const string Port = "Port";
            public const string Ssl = "Ssl";
            public const string UserName = "UserName";
            public const string VersionProtocol = "VersionProtocol";
            public const string VHost = "VHost";
        }

        private void InitialiseAttributes()
        {
            // Numeric and flag settings pass 0 as their limit; host, name and virtual host allow
            // 100, the two credential strings 50.
            AddAttributeInfo("Host", 100, typeof(System.String));
            AddAttributeInfo("Name", 100, typeof(System.String));
            AddAttributeInfo("Password", 50, typeof(System.String));
            AddAttributeInfo("Port", 0, typeof(System.Int32));
            AddAttributeInfo("Ssl", 0, typeof(System.Boolean));
            AddAttributeInfo("UserName", 50, typeof(System.String));
            AddAttributeInfo("VersionProtocol", 0, typeof(System.Int32));
            AddAttributeInfo("VHost", 100, typeof(System.String));
        }
        
        public SOLEXCService() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new SOLEXCServiceIsNull(Attributes);
        }

        #region Attribute and association access
        public System.String Host
        {
            get { return Attributes["Host"].Value as System.String; }
            set { Attributes["Host"].Value = value as object; }
        }
        public System.String Name
        {
            get { return Attributes["Name"].Value as System.String; }
            set { Attributes["Name"].Value = value as object; }
        }
        public System.String Password
        {
            get { return Attributes["Password"].Value as System.String; }
            set { Attributes["Password"].Value = value as object; }
        }
        public System.Int32 Port
        {
            // Unboxing throws if the stored value is null or not an int; no range check happens
            // here, so any int, such as 0, reads back exactly as stored.
            get { return (System.Int32)Attributes["Port"].Value; }
            set { Attributes["Port"].Value = value as object; }
        }
        public System.Boolean Ssl
        {
            // Throws if the stored value is null, like the other value-typed getters.
            get { return (System.Boolean)Attributes["Ssl"].Value; }
            set { Attributes["Ssl"].Value = value as object; }
        }
        public System.String UserName
        {
            get { return Attributes["UserName"].Value as System.String; }
            set { Attributes["UserName"].Value = value as object; }
        }
        public System.Int32 VersionProtocol
        {
            // The number is returned as stored; no conversion to any protocol type happens in this
            // class.
            get { return (System.Int32)Attributes["VersionProtocol"].Value; }
            set { Attributes["VersionProtocol"].Value = value as object; }
        }
        public System.String VHost
        {
            // The as cast yields null when nothing is stored or the stored value is not a string.
            get { return Attributes["VHost"].Value as System.String; }
            set { Attributes["VHost"].Value = value as object; }
        }
        #endregion // Attribute and association access
    }
}
