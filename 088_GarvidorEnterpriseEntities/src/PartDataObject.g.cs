namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PartDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private int m_GuideNumber;
        private int m_ReferenceSequence;


        private RepairMethodEnum m_RepairMethod;


        // .ctor copy from entity
        public PartDataObject(Part copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.GuideNumber ) m_GuideNumber = copyFrom.GuideNumber;
            if ( !copyFrom.IsNull.ReferenceSequence ) m_ReferenceSequence = copyFrom.ReferenceSequence;
            if ( !copyFrom.IsNull.RepairMethod ) m_RepairMethod = copyFrom.RepairMethod;
        }
    
        public PartDataObject() {}

        public void CopyBack( Part copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.GuideNumber = m_GuideNumber;
            copyTo.ReferenceSequence = m_ReferenceSequence;
            copyTo.RepairMethod = m_RepairMethod;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public int GuideNumber
        {
            get { return m_GuideNumber; }
            set { m_GuideNumber = value; }
        }

        public int ReferenceSequence
        {
            get { return m_ReferenceSequence; }
            set { m_ReferenceSequence = value; }
        }

        public RepairMethodEnum RepairMethod
        {
            get { return m_RepairMethod; }
            set { m_RepairMethod = value; }
        }

    }
}
