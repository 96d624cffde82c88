/*
 * Copies one anonissan record into a serializable object: the key always, and nclave and ndescrip
 * only when their IsNull flags are clear. CopyBack returns all three to a record without null
 * checks, putting the key on the target's OID.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class anonissanDataObject
    {
        private string m_nclave;
        private string m_ndescrip;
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

        public anonissanDataObject(anonissan copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.nclave) m_nclave = copyFrom.nclave;
            if (!copyFrom.IsNull.ndescrip) m_ndescrip = copyFrom.ndescrip;
        }

        public anonissanDataObject()
        {
        }

        /// <summary>
        /// Overwrites both columns on copyTo even when they are null here; a null copyTo or OID
        /// throws NullReferenceException.
        /// </summary>
        public void CopyBack(anonissan copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.nclave = m_nclave;
            copyTo.ndescrip = m_ndescrip;
        }
        public string nclave
        {
            get
            {
                return m_nclave;
            }
            set
            {
                m_nclave = value;
            }
        }
        public string ndescrip
        {
            get
            {
                return m_ndescrip;
            }
            set
            {
                m_ndescrip = value;
            }
        }
    }
}
