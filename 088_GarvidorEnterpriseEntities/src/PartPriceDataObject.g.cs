namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PartPriceDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_CatRef;
        private System.DateTime m_EndPrice;
        private System.DateTime m_LastUpdate;
        private int m_ManufacturerID;
        private string m_OEMPartNumber;
        private double m_Price;
        private System.DateTime m_StartPrice;


        // .ctor copy from entity
        public PartPriceDataObject(PartPrice copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.CatRef ) m_CatRef = copyFrom.CatRef;
            if ( !copyFrom.IsNull.EndPrice ) m_EndPrice = copyFrom.EndPrice;
            if ( !copyFrom.IsNull.LastUpdate ) m_LastUpdate = copyFrom.LastUpdate;
            if ( !copyFrom.IsNull.ManufacturerID ) m_ManufacturerID = copyFrom.ManufacturerID;
            if ( !copyFrom.IsNull.OEMPartNumber ) m_OEMPartNumber = copyFrom.OEMPartNumber;
            if ( !copyFrom.IsNull.Price ) m_Price = copyFrom.Price;
            if ( !copyFrom.IsNull.StartPrice ) m_StartPrice = copyFrom.StartPrice;
        }
    
        public PartPriceDataObject() {}

        public void CopyBack( PartPrice copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.CatRef = m_CatRef;
            copyTo.EndPrice = m_EndPrice;
            copyTo.LastUpdate = m_LastUpdate;
            copyTo.ManufacturerID = m_ManufacturerID;
            copyTo.OEMPartNumber = m_OEMPartNumber;
            copyTo.Price = m_Price;
            copyTo.StartPrice = m_StartPrice;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public string CatRef
        {
            get { return m_CatRef; }
            set { m_CatRef = value; }
        }

        public System.DateTime EndPrice
        {
            get { return m_EndPrice; }
            set { m_EndPrice = value; }
        }

        public System.DateTime LastUpdate
        {
            get { return m_LastUpdate; }
            set { m_LastUpdate = value; }
        }

        public int ManufacturerID
        {
            get { return m_ManufacturerID; }
            set { m_ManufacturerID = value; }
        }

        public string OEMPartNumber
        {
            get { return m_OEMPartNumber; }
            set { m_OEMPartNumber = value; }
        }

        public double Price
        {
            get { return m_Price; }
            set { m_Price = value; }
        }

        public System.DateTime StartPrice
        {
            get { return m_StartPrice; }
            set { m_StartPrice = value; }
        }

    }
}
