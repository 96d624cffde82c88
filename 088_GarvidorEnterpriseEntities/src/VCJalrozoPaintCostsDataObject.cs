using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Holds all properties of an instance of the class VCJalrozoPaintCosts.
    /// </summary>
    [Serializable()]
    public class VCJalrozoPaintCostsDataObject
    {
       /// <summary>
        /// Stores the OBID property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>    
        private Guid m_OBID = System.Guid.Empty;
        
        /// <summary>
        /// Retrieves the OBID property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }                


        /// <summary>
        /// Stores the AgreedSpcDisPer property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Double m_AgreedSpcDisPer ;

        /// <summary>
        /// Stores the AgreedSplAmount property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_AgreedSplAmount ;

        /// <summary>
        /// Stores the AgreedSplDiscount property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_AgreedSplDiscount ;

        /// <summary>
        /// Stores the AllNewPartPaintTotal property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_AllNewPartPaintTotal ;

        /// <summary>
        /// Stores the NewpartPaintDiscnt property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_NewpartPaintDiscnt ;

        /// <summary>
        /// Stores the NewpartPaintDiscntper property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Double m_NewpartPaintDiscntper ;

        /// <summary>
        /// Stores the NewpartPaintTotal property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_NewpartPaintTotal ;

        /// <summary>
        /// Stores the NewpartpainttotalNonDiscnt property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_NewpartpainttotalNonDiscnt ;

        /// <summary>
        /// Stores the PartialpartPaintDiscGT50 property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintDiscGT50 ;

        /// <summary>
        /// Stores the PartialpartPaintDiscnt property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintDiscnt ;

        /// <summary>
        /// Stores the PartialpartPaintDiscountper property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Double m_PartialpartPaintDiscountper ;

        /// <summary>
        /// Stores the PartialpartPaintDiscperGT50 property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Double m_PartialpartPaintDiscperGT50 ;

        /// <summary>
        /// Stores the PartialpartPaintNonDiscGT50 property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintNonDiscGT50 ;

        /// <summary>
        /// Stores the PartialpartPaintNonDiscnt property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintNonDiscnt ;

        /// <summary>
        /// Stores the PartialpartPaintTotal property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintTotal ;

        /// <summary>
        /// Stores the PartialpartPaintTotalGT50 property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private Currency m_PartialpartPaintTotalGT50 ;

        /// <summary>
        /// Stores the RegNum property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Int32 m_RegNum ;

        /// <summary>
        /// Stores the RegOrder property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private System.Int32 m_RegOrder ;

        /// <summary>
        /// Stores the VCStatus property of an instance of the class VCJalrozoPaintCosts.
        /// </summary>
        private VCStatusEnum m_VCStatus ;



        /// <summary>
        /// Constructor for data object
        /// </summary>
        public VCJalrozoPaintCostsDataObject(VCJalrozoPaintCosts copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.AgreedSpcDisPer)
                m_AgreedSpcDisPer = copyFrom.AgreedSpcDisPer;
            if( !copyFrom.IsNull.AgreedSplAmount)
                m_AgreedSplAmount = copyFrom.AgreedSplAmount;
            if( !copyFrom.IsNull.AgreedSplDiscount)
                m_AgreedSplDiscount = copyFrom.AgreedSplDiscount;
            if( !copyFrom.IsNull.AllNewPartPaintTotal)
                m_AllNewPartPaintTotal = copyFrom.AllNewPartPaintTotal;
            if( !copyFrom.IsNull.NewpartPaintDiscnt)
                m_NewpartPaintDiscnt = copyFrom.NewpartPaintDiscnt;
            if( !copyFrom.IsNull.NewpartPaintDiscntper)
                m_NewpartPaintDiscntper = copyFrom.NewpartPaintDiscntper;
            if( !copyFrom.IsNull.NewpartPaintTotal)
                m_NewpartPaintTotal = copyFrom.NewpartPaintTotal;
            if( !copyFrom.IsNull.NewpartpainttotalNonDiscnt)
                m_NewpartpainttotalNonDiscnt = copyFrom.NewpartpainttotalNonDiscnt;
            if( !copyFrom.IsNull.PartialpartPaintDiscGT50)
                m_PartialpartPaintDiscGT50 = copyFrom.PartialpartPaintDiscGT50;
            if( !copyFrom.IsNull.PartialpartPaintDiscnt)
                m_PartialpartPaintDiscnt = copyFrom.PartialpartPaintDiscnt;
            if( !copyFrom.IsNull.PartialpartPaintDiscountper)
                m_PartialpartPaintDiscountper = copyFrom.PartialpartPaintDiscountper;
            if( !copyFrom.IsNull.PartialpartPaintDiscperGT50)
                m_PartialpartPaintDiscperGT50 = copyFrom.PartialpartPaintDiscperGT50;
            if( !copyFrom.IsNull.PartialpartPaintNonDiscGT50)
                m_PartialpartPaintNonDiscGT50 = copyFrom.PartialpartPaintNonDiscGT50;
            if( !copyFrom.IsNull.PartialpartPaintNonDiscnt)
                m_PartialpartPaintNonDiscnt = copyFrom.PartialpartPaintNonDiscnt;
            if( !copyFrom.IsNull.PartialpartPaintTotal)
                m_PartialpartPaintTotal = copyFrom.PartialpartPaintTotal;
            if( !copyFrom.IsNull.PartialpartPaintTotalGT50)
                m_PartialpartPaintTotalGT50 = copyFrom.PartialpartPaintTotalGT50;
            if( !copyFrom.IsNull.RegNum)
                m_RegNum = copyFrom.RegNum;
            if( !copyFrom.IsNull.RegOrder)
                m_RegOrder = copyFrom.RegOrder;
            if( !copyFrom.IsNull.VCStatus)
                m_VCStatus = copyFrom.VCStatus;
        }



        /// <summary>
        /// Constructor for an empty data object
        /// </summary>
        public VCJalrozoPaintCostsDataObject()
        {
        }
        

        /// <summary>
        /// Copies the values of the data object to the Entity passed in.
        /// </summary>
        public void CopyBack(VCJalrozoPaintCosts copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.AgreedSpcDisPer = m_AgreedSpcDisPer;
            copyTo.AgreedSplAmount = m_AgreedSplAmount;
            copyTo.AgreedSplDiscount = m_AgreedSplDiscount;
            copyTo.AllNewPartPaintTotal = m_AllNewPartPaintTotal;
            copyTo.NewpartPaintDiscnt = m_NewpartPaintDiscnt;
            copyTo.NewpartPaintDiscntper = m_NewpartPaintDiscntper;
            copyTo.NewpartPaintTotal = m_NewpartPaintTotal;
            copyTo.NewpartpainttotalNonDiscnt = m_NewpartpainttotalNonDiscnt;
            copyTo.PartialpartPaintDiscGT50 = m_PartialpartPaintDiscGT50;
            copyTo.PartialpartPaintDiscnt = m_PartialpartPaintDiscnt;
            copyTo.PartialpartPaintDiscountper = m_PartialpartPaintDiscountper;
            copyTo.PartialpartPaintDiscperGT50 = m_PartialpartPaintDiscperGT50;
            copyTo.PartialpartPaintNonDiscGT50 = m_PartialpartPaintNonDiscGT50;
            copyTo.PartialpartPaintNonDiscnt = m_PartialpartPaintNonDiscnt;
            copyTo.PartialpartPaintTotal = m_PartialpartPaintTotal;
            copyTo.PartialpartPaintTotalGT50 = m_PartialpartPaintTotalGT50;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.VCStatus = m_VCStatus;

        }
        

        /// <summary>
        /// Gets or sets the value of the property AgreedSpcDisPer
        /// </summary>
        public System.Double AgreedSpcDisPer
        {
            get { return m_AgreedSpcDisPer; }
            set { m_AgreedSpcDisPer = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property AgreedSplAmount
        /// </summary>
        public Currency AgreedSplAmount
        {
            get { return m_AgreedSplAmount; }
            set { m_AgreedSplAmount = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property AgreedSplDiscount
        /// </summary>
        public Currency AgreedSplDiscount
        {
            get { return m_AgreedSplDiscount; }
            set { m_AgreedSplDiscount = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property AllNewPartPaintTotal
        /// </summary>
        public Currency AllNewPartPaintTotal
        {
            get { return m_AllNewPartPaintTotal; }
            set { m_AllNewPartPaintTotal = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property NewpartPaintDiscnt
        /// </summary>
        public Currency NewpartPaintDiscnt
        {
            get { return m_NewpartPaintDiscnt; }
            set { m_NewpartPaintDiscnt = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property NewpartPaintDiscntper
        /// </summary>
        public System.Double NewpartPaintDiscntper
        {
            get { return m_NewpartPaintDiscntper; }
            set { m_NewpartPaintDiscntper = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property NewpartPaintTotal
        /// </summary>
        public Currency NewpartPaintTotal
        {
            get { return m_NewpartPaintTotal; }
            set { m_NewpartPaintTotal = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property NewpartpainttotalNonDiscnt
        /// </summary>
        public Currency NewpartpainttotalNonDiscnt
        {
            get { return m_NewpartpainttotalNonDiscnt; }
            set { m_NewpartpainttotalNonDiscnt = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintDiscGT50
        /// </summary>
        public Currency PartialpartPaintDiscGT50
        {
            get { return m_PartialpartPaintDiscGT50; }
            set { m_PartialpartPaintDiscGT50 = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintDiscnt
        /// </summary>
        public Currency PartialpartPaintDiscnt
        {
            get { return m_PartialpartPaintDiscnt; }
            set { m_PartialpartPaintDiscnt = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintDiscountper
        /// </summary>
        public System.Double PartialpartPaintDiscountper
        {
            get { return m_PartialpartPaintDiscountper; }
            set { m_PartialpartPaintDiscountper = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintDiscperGT50
        /// </summary>
        public System.Double PartialpartPaintDiscperGT50
        {
            get { return m_PartialpartPaintDiscperGT50; }
            set { m_PartialpartPaintDiscperGT50 = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintNonDiscGT50
        /// </summary>
        public Currency PartialpartPaintNonDiscGT50
        {
            get { return m_PartialpartPaintNonDiscGT50; }
            set { m_PartialpartPaintNonDiscGT50 = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintNonDiscnt
        /// </summary>
        public Currency PartialpartPaintNonDiscnt
        {
            get { return m_PartialpartPaintNonDiscnt; }
            set { m_PartialpartPaintNonDiscnt = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintTotal
        /// </summary>
        public Currency PartialpartPaintTotal
        {
            get { return m_PartialpartPaintTotal; }
            set { m_PartialpartPaintTotal = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property PartialpartPaintTotalGT50
        /// </summary>
        public Currency PartialpartPaintTotalGT50
        {
            get { return m_PartialpartPaintTotalGT50; }
            set { m_PartialpartPaintTotalGT50 = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property RegNum
        /// </summary>
        public System.Int32 RegNum
        {
            get { return m_RegNum; }
            set { m_RegNum = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property RegOrder
        /// </summary>
        public System.Int32 RegOrder
        {
            get { return m_RegOrder; }
            set { m_RegOrder = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property VCStatus
        /// </summary>
        public VCStatusEnum VCStatus
        {
            get { return m_VCStatus; }
            set { m_VCStatus = value; }
        }
    }

}
