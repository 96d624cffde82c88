/*
 * Carries a feed's URL and format strings, plus the record's OBID, between a stored RssFeed record
 * and a serializable object. The copying constructor copies each string the record does not mark
 * null. CopyBack writes both strings and the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class RssFeedDataObject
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
        /// A null Format or Url on the record stays null here, and neither string is parsed or
        /// checked.
        /// </summary>
        public RssFeedDataObject(RssFeed copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Format) { m_Format = copyFrom.Format; };
            if (!copyFrom.IsNull.Url) { m_Url = copyFrom.Url; };
        }
        public RssFeedDataObject() { }
        /// <summary>
        /// Writes both strings unconditionally, so a null from the constructor is written back as
        /// null.
        /// </summary>
        public void CopyBack(RssFeed copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.Format = m_Format;
			copyTo.Url = m_Url;
        }
        #endregion

        #region ' Data Properties '
        private string m_Format;
        public string Format
        {
            get {return m_Format;}
            set {m_Format=value;}
        }

        private string m_Url;
        public string Url
        {
            get {return m_Url;}
            set {m_Url=value;}
        }

        #endregion
    } // RssFeedDataObject
} // Garvidor.Common.Services.Authentication.Entities
