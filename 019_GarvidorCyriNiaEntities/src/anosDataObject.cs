/*
 * Holds an anos record's key plus anclave and andescrip in serializable form. Columns whose IsNull
 * flag is set are skipped on the way in and stay null. CopyBack then writes all three back
 * unconditionally, with the key going through the target's OID.
 */
namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    [Serializable]
    public class anosDataObject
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

        public anosDataObject(anos copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.anclave) m_anclave = copyFrom.anclave;
            if (!copyFrom.IsNull.andescrip) m_andescrip = copyFrom.andescrip;
        }

        public anosDataObject()
        {
        }

        /// <summary>
        /// Every field is assigned, so a null one clears the target column; copyTo and its OID must
        /// be non-null.
        /// </summary>
        public void CopyBack(anos copyTo)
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
