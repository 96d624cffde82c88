/*
 * Serializable copy of one anosa record: the key and the anclave and andescrip columns. The
 * constructor copies the key and only non-null columns. CopyBack writes every field back, putting
 * the key on the target's OID.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class anosaDataObject
    {
        private string m_anclave;
        private string m_andescrip;
        public Guid OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// Throws NullReferenceException on a null copyFrom; a null column leaves its field null
        /// rather than failing.
        /// </summary>
        public anosaDataObject(anosa copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.anclave) m_anclave = copyFrom.anclave;
            if (!copyFrom.IsNull.andescrip) m_andescrip = copyFrom.andescrip;
        }

        public anosaDataObject()
        {
        }

        public void CopyBack(anosa copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.anclave = m_anclave;
            copyTo.andescrip = m_andescrip;
        }
        public string anclave
        {
            get
            {
                return m_anclave;
            }
            set
            {
                m_anclave = value;
            }
        }
        public string andescrip
        {
            get
            {
                return m_andescrip;
            }
            set
            {
                m_andescrip = value;
            }
        }
    }
}
