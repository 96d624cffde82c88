/*
 * Carries an application icon's image bytes and format text, together with the record's OBID,
 * between a stored AppIcon record and a serializable object. The copying constructor fills it from
 * a record, and CopyBack later writes every value onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class AppIconDataObject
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
        /// A null IconData or IconFormat on the record leaves that field null here, while OBID is
        /// always copied.
        /// </summary>
        public AppIconDataObject(AppIcon copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.IconData) { m_IconData = copyFrom.IconData; };
            if (!copyFrom.IsNull.IconFormat) { m_IconFormat = copyFrom.IconFormat; };
        }
        public AppIconDataObject() { }
        /// <summary>
        /// Writes both values unconditionally, so a field skipped as null on the way in goes back
        /// as null.
        /// </summary>
        public void CopyBack(AppIcon copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.IconData = m_IconData;
			copyTo.IconFormat = m_IconFormat;
        }
        #endregion

        #region ' Data Properties '
        /// <summary>
        /// No copy of the bytes is made here: the array reference from the record is kept as is,
        /// and both the getter and CopyBack pass on that same reference.
        /// </summary>
        private byte[] m_IconData;
        public byte[] IconData
        {
            get {return m_IconData;}
            set {m_IconData=value;}
        }

        private string m_IconFormat;
        public string IconFormat
        {
            get {return m_IconFormat;}
            set {m_IconFormat=value;}
        }

        #endregion
    } // AppIconDataObject
} // Garvidor.Common.Services.Authentication.Entities
