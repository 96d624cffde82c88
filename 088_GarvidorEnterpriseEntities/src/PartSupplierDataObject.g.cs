namespace Garvidor.Enterprise.Entities
{
    using Garvidor.Common.BaseContracts.Interfaces;
    using Garvidor.Common.BaseEntities;
    using System;

    [System.Serializable()]
    public class PartSupplierDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        private bool m_Active;
        private bool m_ApplyConversion;
        private bool m_ApplyDiscount;
        private string m_Code;
        private string m_ConvFactorA;
        private string m_ConvFactorB;
        private string m_ConvFactorC;
        private string m_ConvFactorD;
        private string m_ConvFactorE;
        private string m_Description;
        private string m_DiscountAmt;
        private string m_DiscountPcntg;
        private string m_Indicator;
        private string m_ManufacturerCode;
        private string m_ModelCode;
        private string m_ModelYear;
        private string m_ModelYearFin;


        private PartSupplierTypeEnum m_PartSupplierType;
        private string m_Reference;
        private string m_SupplierCode;
        private bool m_UseOEMPrices;


        // .ctor copy from entity
        public PartSupplierDataObject(PartSupplier copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if ( !copyFrom.IsNull.Active ) m_Active = copyFrom.Active;
            if ( !copyFrom.IsNull.ApplyConversion ) m_ApplyConversion = copyFrom.ApplyConversion;
            if ( !copyFrom.IsNull.ApplyDiscount ) m_ApplyDiscount = copyFrom.ApplyDiscount;
            if ( !copyFrom.IsNull.Code ) m_Code = copyFrom.Code;
            if ( !copyFrom.IsNull.ConvFactorA ) m_ConvFactorA = copyFrom.ConvFactorA;
            if ( !copyFrom.IsNull.ConvFactorB ) m_ConvFactorB = copyFrom.ConvFactorB;
            if ( !copyFrom.IsNull.ConvFactorC ) m_ConvFactorC = copyFrom.ConvFactorC;
            if ( !copyFrom.IsNull.ConvFactorD ) m_ConvFactorD = copyFrom.ConvFactorD;
            if ( !copyFrom.IsNull.ConvFactorE ) m_ConvFactorE = copyFrom.ConvFactorE;
            if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
            if ( !copyFrom.IsNull.DiscountAmt ) m_DiscountAmt = copyFrom.DiscountAmt;
            if ( !copyFrom.IsNull.DiscountPcntg ) m_DiscountPcntg = copyFrom.DiscountPcntg;
            if ( !copyFrom.IsNull.Indicator ) m_Indicator = copyFrom.Indicator;
            if ( !copyFrom.IsNull.ManufacturerCode ) m_ManufacturerCode = copyFrom.ManufacturerCode;
            if ( !copyFrom.IsNull.ModelCode ) m_ModelCode = copyFrom.ModelCode;
            if ( !copyFrom.IsNull.ModelYear ) m_ModelYear = copyFrom.ModelYear;
            if ( !copyFrom.IsNull.ModelYearFin ) m_ModelYearFin = copyFrom.ModelYearFin;

            if ( !copyFrom.IsNull.PartSupplierType ) m_PartSupplierType = copyFrom.PartSupplierType;
            if ( !copyFrom.IsNull.Reference ) m_Reference = copyFrom.Reference;
            if ( !copyFrom.IsNull.SupplierCode ) m_SupplierCode = copyFrom.SupplierCode;
            if ( !copyFrom.IsNull.UseOEMPrices ) m_UseOEMPrices = copyFrom.UseOEMPrices;
        }
    
        public PartSupplierDataObject() {}

        public void CopyBack( PartSupplier copyTo )
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Active = m_Active;
            copyTo.ApplyConversion = m_ApplyConversion;
            copyTo.ApplyDiscount = m_ApplyDiscount;
            copyTo.Code = m_Code;
            copyTo.ConvFactorA = m_ConvFactorA;
            copyTo.ConvFactorB = m_ConvFactorB;
            copyTo.ConvFactorC = m_ConvFactorC;
            copyTo.ConvFactorD = m_ConvFactorD;
            copyTo.ConvFactorE = m_ConvFactorE;
            copyTo.Description = m_Description;
            copyTo.DiscountAmt = m_DiscountAmt;
            copyTo.DiscountPcntg = m_DiscountPcntg;
            copyTo.Indicator = m_Indicator;
            copyTo.ManufacturerCode = m_ManufacturerCode;
            copyTo.ModelCode = m_ModelCode;
            copyTo.ModelYear = m_ModelYear;
            copyTo.ModelYearFin = m_ModelYearFin;

            copyTo.PartSupplierType = m_PartSupplierType;
            copyTo.Reference = m_Reference;
            copyTo.SupplierCode = m_SupplierCode;
            copyTo.UseOEMPrices = m_UseOEMPrices;
        }

        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }

        public bool ApplyConversion
        {
            get { return m_ApplyConversion; }
            set { m_ApplyConversion = value; }
        }

        public bool ApplyDiscount
        {
            get { return m_ApplyDiscount; }
            set { m_ApplyDiscount = value; }
        }

        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        public string ConvFactorA
        {
            get { return m_ConvFactorA; }
            set { m_ConvFactorA = value; }
        }

        public string ConvFactorB
        {
            get { return m_ConvFactorB; }
            set { m_ConvFactorB = value; }
        }

        public string ConvFactorC
        {
            get { return m_ConvFactorC; }
            set { m_ConvFactorC = value; }
        }

        public string ConvFactorD
        {
            get { return m_ConvFactorD; }
            set { m_ConvFactorD = value; }
        }

        public string ConvFactorE
        {
            get { return m_ConvFactorE; }
            set { m_ConvFactorE = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public string DiscountAmt
        {
            get { return m_DiscountAmt; }
            set { m_DiscountAmt = value; }
        }

        public string DiscountPcntg
        {
            get { return m_DiscountPcntg; }
            set { m_DiscountPcntg = value; }
        }

        public string Indicator
        {
            get { return m_Indicator; }
            set { m_Indicator = value; }
        }

        public string ManufacturerCode
        {
            get { return m_ManufacturerCode; }
            set { m_ManufacturerCode = value; }
        }

        public string ModelCode
        {
            get { return m_ModelCode; }
            set { m_ModelCode = value; }
        }

        public string ModelYear
        {
            get { return m_ModelYear; }
            set { m_ModelYear = value; }
        }

        public string ModelYearFin
        {
            get { return m_ModelYearFin; }
            set { m_ModelYearFin = value; }
        }

        public PartSupplierTypeEnum PartSupplierType
        {
            get { return m_PartSupplierType; }
            set { m_PartSupplierType = value; }
        }

        public string Reference
        {
            get { return m_Reference; }
            set { m_Reference = value; }
        }

        public string SupplierCode
        {
            get { return m_SupplierCode; }
            set { m_SupplierCode = value; }
        }

        public bool UseOEMPrices
        {
            get { return m_UseOEMPrices; }
            set { m_UseOEMPrices = value; }
        }

    }
}
