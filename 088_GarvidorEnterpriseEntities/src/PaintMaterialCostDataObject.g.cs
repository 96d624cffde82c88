namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PaintMaterialCostDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private double m_Coefficient;
        private double m_Constant;
        private string m_Manufacturer;


        private PaintFinishEnum m_PaintFinish;
        private System.DateTime m_UpdatedDate;


        // .ctor copy from entity
        public PaintMaterialCostDataObject(PaintMaterialCost copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.Coefficient ) m_Coefficient = copyFrom.Coefficient;
            if ( !copyFrom.IsNull.Constant ) m_Constant = copyFrom.Constant;
            if ( !copyFrom.IsNull.Manufacturer ) m_Manufacturer = copyFrom.Manufacturer;

            if ( !copyFrom.IsNull.PaintFinish ) m_PaintFinish = copyFrom.PaintFinish;
            if ( !copyFrom.IsNull.UpdatedDate ) m_UpdatedDate = copyFrom.UpdatedDate;
        }
    
        public PaintMaterialCostDataObject() {}

        public void CopyBack( PaintMaterialCost copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Coefficient = m_Coefficient;
            copyTo.Constant = m_Constant;
            copyTo.Manufacturer = m_Manufacturer;

            copyTo.PaintFinish = m_PaintFinish;
            copyTo.UpdatedDate = m_UpdatedDate;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public double Coefficient
        {
            get { return m_Coefficient; }
            set { m_Coefficient = value; }
        }

        public double Constant
        {
            get { return m_Constant; }
            set { m_Constant = value; }
        }

        public string Manufacturer
        {
            get { return m_Manufacturer; }
            set { m_Manufacturer = value; }
        }

        public PaintFinishEnum PaintFinish
        {
            get { return m_PaintFinish; }
            set { m_PaintFinish = value; }
        }

        public System.DateTime UpdatedDate
        {
            get { return m_UpdatedDate; }
            set { m_UpdatedDate = value; }
        }

    }
}
