namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PaintRepairDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private double m_COBTime;
        private double m_GlossTime;
        private string m_PanelRef;


        // .ctor copy from entity
        public PaintRepairDataObject(PaintRepair copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.COBTime ) m_COBTime = copyFrom.COBTime;
            if ( !copyFrom.IsNull.GlossTime ) m_GlossTime = copyFrom.GlossTime;
            if ( !copyFrom.IsNull.PanelRef ) m_PanelRef = copyFrom.PanelRef;
        }
    
        public PaintRepairDataObject() {}

        public void CopyBack( PaintRepair copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.COBTime = m_COBTime;
            copyTo.GlossTime = m_GlossTime;
            copyTo.PanelRef = m_PanelRef;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public double COBTime
        {
            get { return m_COBTime; }
            set { m_COBTime = value; }
        }

        public double GlossTime
        {
            get { return m_GlossTime; }
            set { m_GlossTime = value; }
        }

        public string PanelRef
        {
            get { return m_PanelRef; }
            set { m_PanelRef = value; }
        }

    }
}
