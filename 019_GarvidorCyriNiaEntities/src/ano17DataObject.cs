/*
 * Carries one ano17 record's key and two string columns as a serializable object. The constructor
 * takes the key and each column whose IsNull flag is clear, and CopyBack writes all three back,
 * nulls included, with the key going to the target's OID.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class ano17DataObject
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

        public ano17DataObject(ano17 copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.anclave) m_anclave = copyFrom.anclave;
            if (!copyFrom.IsNull.andescrip) m_andescrip = copyFrom.andescrip;
        }

        public ano17DataObject()
        {
        }

        /// <summary>
        /// A column left null on the way in is assigned as null here, and a null copyTo or OID
        /// throws.
        /// </summary>
        public void CopyBack(ano17 copyTo)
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
