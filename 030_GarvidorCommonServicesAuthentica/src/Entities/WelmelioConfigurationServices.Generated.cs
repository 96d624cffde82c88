/*
 * Holds five URL strings of a WelmelioConfiguration record, plus its OBID, in a serializable object.
 * The copying constructor copies each URL only when the record does not mark it null. CopyBack
 * writes all five URLs and the OBID onto a target record. The URLs stay plain strings throughout,
 * with no parsing or format check.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class WelmelioConfigurationDataObject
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
        /// Each URL marked null on the record stays null here, while OBID is always copied.
        /// </summary>
        public WelmelioConfigurationDataObject(WelmelioConfiguration copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ContactUrl) { m_ContactUrl = copyFrom.ContactUrl; };
            if (!copyFrom.IsNull.HomeUrl) { m_HomeUrl = copyFrom.HomeUrl; };
            if (!copyFrom.IsNull.MyGarvidorUrl) { m_MyGarvidorUrl = copyFrom.MyGarvidorUrl; };
            if (!copyFrom.IsNull.NewsUrl) { m_NewsUrl = copyFrom.NewsUrl; };
            if (!copyFrom.IsNull.SupportUrl) { m_SupportUrl = copyFrom.SupportUrl; };
        }
        public WelmelioConfigurationDataObject() { }
        /// <summary>
        /// Writes all five strings unconditionally, so a URL left null or set to a malformed string
        /// reaches the record unchanged.
        /// </summary>
        public void CopyBack(WelmelioConfiguration copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.ContactUrl = m_ContactUrl;
			copyTo.HomeUrl = m_HomeUrl;
			copyTo.MyGarvidorUrl = m_MyGarvidorUrl;
			copyTo.NewsUrl = m_NewsUrl;
			copyTo.SupportUrl = m_SupportUrl;
        }
        #endregion

        #region ' Data Properties '
        /// <summary>
        /// Any string is accepted here, including one that is not a URL at all.
        /// </summary>
        private string m_ContactUrl;
        public string ContactUrl
        {
            get {return m_ContactUrl;}
            set {m_ContactUrl=value;}
        }

        private string m_HomeUrl;
        public string HomeUrl
        {
            get {return m_HomeUrl;}
            set {m_HomeUrl=value;}
        }

        private string m_MyGarvidorUrl;
        public string MyGarvidorUrl
        {
            get {return m_MyGarvidorUrl;}
            set {m_MyGarvidorUrl=value;}
        }

        private string m_NewsUrl;
        public string NewsUrl
        {
            get {return m_NewsUrl;}
            set {m_NewsUrl=value;}
        }

        /// <summary>
        /// Like the other four URLs, defaults to null when the record marks it null or when the
        /// parameterless constructor is used.
        /// </summary>
        private string m_SupportUrl;
        public string SupportUrl
        {
            get {return m_SupportUrl;}
            set {m_SupportUrl=value;}
        }

        #endregion
    } // WelmelioConfigurationDataObject
} // Garvidor.Common.Services.Authentication.Entities
