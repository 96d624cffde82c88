/*
 * Carries proxy settings (server, domain, user name, password and a default-credentials switch)
 * between a stored ProxyDetails record and a serializable object, together with the record's OBID.
 * The copying constructor copies each setting the record does not mark null. CopyBack writes all
 * five settings and the OBID onto a target record. Settings are carried as given, and nothing here
 * connects to or checks the proxy.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class ProxyDetailsDataObject
    {

        #region Data Object Persistent Entity OID
        /// <summary>
        /// OID of the mapped PersistentEntity
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// OID of the mapped PersistentEntityt
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region ' Data Object Constructor,  Copy from up/Copy back to down '
        /// <summary>
        /// A null UseDefaultCredentials leaves false, so a null switch and a stored false look
        /// alike. Null strings stay null.
        /// </summary>
        public ProxyDetailsDataObject(ProxyDetails copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ProxyDomain) { m_ProxyDomain = copyFrom.ProxyDomain; };
            if (!copyFrom.IsNull.ProxyPassword) { m_ProxyPassword = copyFrom.ProxyPassword; };
            if (!copyFrom.IsNull.ProxyServer) { m_ProxyServer = copyFrom.ProxyServer; };
            if (!copyFrom.IsNull.ProxyUsername) { m_ProxyUsername = copyFrom.ProxyUsername; };
            if (!copyFrom.IsNull.UseDefaultCredentials) { m_UseDefaultCredentials = copyFrom.UseDefaultCredentials; };
        }
        public ProxyDetailsDataObject() { }
        /// <summary>
        /// Writes every setting unconditionally, so a switch skipped as null goes back as false.
        /// </summary>
        public void CopyBack(ProxyDetails copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.ProxyDomain = m_ProxyDomain;
			copyTo.ProxyPassword = m_ProxyPassword;
			copyTo.ProxyServer = m_ProxyServer;
			copyTo.ProxyUsername = m_ProxyUsername;
			copyTo.UseDefaultCredentials = m_UseDefaultCredentials;
        }
        #endregion

        #region ' Data Properties '
        private string m_ProxyDomain;
        public string ProxyDomain
        {
            get {return m_ProxyDomain;}
            set {m_ProxyDomain=value;}
        }

        /// <summary>
        /// Holds the password string as the record returned it, with no transformation in this
        /// class.
        /// </summary>
        private string m_ProxyPassword;
        public string ProxyPassword
        {
            get {return m_ProxyPassword;}
            set {m_ProxyPassword=value;}
        }

        private string m_ProxyServer;
        public string ProxyServer
        {
            get {return m_ProxyServer;}
            set {m_ProxyServer=value;}
        }

        private string m_ProxyUsername;
        public string ProxyUsername
        {
            get {return m_ProxyUsername;}
            set {m_ProxyUsername=value;}
        }

        /// <summary>
        /// Defaults to false both when copied from a null field and after the parameterless
        /// constructor.
        /// </summary>
        private bool m_UseDefaultCredentials;
        public bool UseDefaultCredentials
        {
            get {return m_UseDefaultCredentials;}
            set {m_UseDefaultCredentials=value;}
        }

        #endregion
    } // ProxyDetailsDataObject
} // Garvidor.Common.Services.Authentication.Entities
