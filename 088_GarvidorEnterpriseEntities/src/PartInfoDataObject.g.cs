namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PartInfoDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Pt_Description;
        private double m_Pt_Discount;
        private string m_Pt_GuideNumber;
        private string m_Pt_Manufacturer;
        private string m_Pt_Model;
        private string m_Pt_PartNumber;
        private string m_Pt_PartSupplierDescription;
        private string m_Pt_PartSupplierId;
        private Currency m_Pt_Price;


        private int m_Pt_Quantity;


        // .ctor copy from entity
        public PartInfoDataObject(PartInfo copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.Pt_Description ) m_Pt_Description = copyFrom.Pt_Description;
            if ( !copyFrom.IsNull.Pt_Discount ) m_Pt_Discount = copyFrom.Pt_Discount;
            if ( !copyFrom.IsNull.Pt_GuideNumber ) m_Pt_GuideNumber = copyFrom.Pt_GuideNumber;
            if ( !copyFrom.IsNull.Pt_Manufacturer ) m_Pt_Manufacturer = copyFrom.Pt_Manufacturer;
            if ( !copyFrom.IsNull.Pt_Model ) m_Pt_Model = copyFrom.Pt_Model;
            if ( !copyFrom.IsNull.Pt_PartNumber ) m_Pt_PartNumber = copyFrom.Pt_PartNumber;
            if ( !copyFrom.IsNull.Pt_PartSupplierDescription ) m_Pt_PartSupplierDescription = copyFrom.Pt_PartSupplierDescription;
            if ( !copyFrom.IsNull.Pt_PartSupplierId ) m_Pt_PartSupplierId = copyFrom.Pt_PartSupplierId;
            if ( !copyFrom.IsNull.Pt_Price ) m_Pt_Price = copyFrom.Pt_Price;
            if ( !copyFrom.IsNull.Pt_Quantity ) m_Pt_Quantity = copyFrom.Pt_Quantity;
        }
    
        public PartInfoDataObject() {}

        public void CopyBack( PartInfo copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Pt_Description = m_Pt_Description;
            copyTo.Pt_Discount = m_Pt_Discount;
            copyTo.Pt_GuideNumber = m_Pt_GuideNumber;
            copyTo.Pt_Manufacturer = m_Pt_Manufacturer;
            copyTo.Pt_Model = m_Pt_Model;
            copyTo.Pt_PartNumber = m_Pt_PartNumber;
            copyTo.Pt_PartSupplierDescription = m_Pt_PartSupplierDescription;
            copyTo.Pt_PartSupplierId = m_Pt_PartSupplierId;
            copyTo.Pt_Price = m_Pt_Price;
            copyTo.Pt_Quantity = m_Pt_Quantity;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public string Pt_Description
        {
            get { return m_Pt_Description; }
            set { m_Pt_Description = value; }
        }

        public double Pt_Discount
        {
            get { return m_Pt_Discount; }
            set { m_Pt_Discount = value; }
        }

        public string Pt_GuideNumber
        {
            get { return m_Pt_GuideNumber; }
            set { m_Pt_GuideNumber = value; }
        }

        public string Pt_Manufacturer
        {
            get { return m_Pt_Manufacturer; }
            set { m_Pt_Manufacturer = value; }
        }

        public string Pt_Model
        {
            get { return m_Pt_Model; }
            set { m_Pt_Model = value; }
        }

        public string Pt_PartNumber
        {
            get { return m_Pt_PartNumber; }
            set { m_Pt_PartNumber = value; }
        }

        public string Pt_PartSupplierDescription
        {
            get { return m_Pt_PartSupplierDescription; }
            set { m_Pt_PartSupplierDescription = value; }
        }

        public string Pt_PartSupplierId
        {
            get { return m_Pt_PartSupplierId; }
            set { m_Pt_PartSupplierId = value; }
        }

        public Currency Pt_Price
        {
            get { return m_Pt_Price; }
            set { m_Pt_Price = value; }
        }

        public int Pt_Quantity
        {
            get { return m_Pt_Quantity; }
            set { m_Pt_Quantity = value; }
        }

    }
}
