/*
 * Mirrors one anonissana record as a serializable object. The constructor copies the key and only
 * the non-null columns of nclave and ndescrip. CopyBack assigns the key through the target's OID
 * and sets both columns whatever their value.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class anonissanaDataObject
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

        public anonissanaDataObject(anonissana copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.nclave) m_nclave = copyFrom.nclave;
            if (!copyFrom.IsNull.ndescrip) m_ndescrip = copyFrom.ndescrip;
        }

        /// <summary>
        /// Leaves the key as Guid.Empty and both columns null until the setters are used.
        /// </summary>
        public anonissanaDataObject()
        {
        }

        public void CopyBack(anonissana copyTo)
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
