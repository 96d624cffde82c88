using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Holds all properties of an instance of the class VCPaint.
    /// </summary>
    [Serializable()]
    public class VCPaintDataObject
    {
       /// <summary>
        /// Stores the OBID property of an instance of the class VCPaint.
        /// </summary>    
        private Guid m_OBID = System.Guid.Empty;
        
        /// <summary>
        /// Retrieves the OBID property of an instance of the class VCPaint.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }                


        /// <summary>
        /// Stores the CodeText property of an instance of the class VCPaint.
        /// </summary>
        private System.String m_CodeText ;

        /// <summary>
        /// Stores the WUCount property of an instance of the class VCPaint.
        /// </summary>
        private System.Double m_WUCount ;

        /// <summary>
        /// Stores the WUIndicator property of an instance of the class VCPaint.
        /// </summary>
        private System.String m_WUIndicator ;

        /// <summary>
        /// Stores the Amount property of an instance of the class VCPaint.
        /// </summary>
        private Currency m_Amount ;

        /// <summary>
        /// Stores the AmountIndicator property of an instance of the class VCPaint.
        /// </summary>
        private System.String m_AmountIndicator ;

        /// <summary>
        /// Stores the DescriptionText property of an instance of the class VCPaint.
        /// </summary>
        private System.String m_DescriptionText ;

        /// <summary>
        /// Stores the GuideNumber property of an instance of the class VCPaint.
        /// </summary>
        private System.Int32 m_GuideNumber ;

        /// <summary>
        /// Stores the ReferenceSequence property of an instance of the class VCPaint.
        /// </summary>
        private System.Int32 m_ReferenceSequence ;

        /// <summary>
        /// Stores the RegNum property of an instance of the class VCPaint.
        /// </summary>
        private System.Int32 m_RegNum ;

        /// <summary>
        /// Stores the RegOrder property of an instance of the class VCPaint.
        /// </summary>
        private System.Int32 m_RegOrder ;

        /// <summary>
        /// Stores the RepairMethod property of an instance of the class VCPaint.
        /// </summary>
        private RepairMethodEnum m_RepairMethod ;

        /// <summary>
        /// Stores the VCStatus property of an instance of the class VCPaint.
        /// </summary>
        private VCStatusEnum m_VCStatus ;



        /// <summary>
        /// Constructor for data object
        /// </summary>
        public VCPaintDataObject(VCPaint copyFrom)
        {
            m_OBID = copyFrom.OBID;
            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.CodeText)
                m_CodeText = copyFrom.CodeText;
            if( !copyFrom.IsNull.WUCount)
                m_WUCount = copyFrom.WUCount;
            if( !copyFrom.IsNull.WUIndicator)
                m_WUIndicator = copyFrom.WUIndicator;
            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.Amount)
                m_Amount = copyFrom.Amount;
            if( !copyFrom.IsNull.AmountIndicator)
                m_AmountIndicator = copyFrom.AmountIndicator;
            if( !copyFrom.IsNull.DescriptionText)
                m_DescriptionText = copyFrom.DescriptionText;
            if( !copyFrom.IsNull.GuideNumber)
                m_GuideNumber = copyFrom.GuideNumber;
            if( !copyFrom.IsNull.ReferenceSequence)
                m_ReferenceSequence = copyFrom.ReferenceSequence;
            if( !copyFrom.IsNull.RegNum)
                m_RegNum = copyFrom.RegNum;
            if( !copyFrom.IsNull.RegOrder)
                m_RegOrder = copyFrom.RegOrder;
            if( !copyFrom.IsNull.RepairMethod)
                m_RepairMethod = copyFrom.RepairMethod;
            if( !copyFrom.IsNull.VCStatus)
                m_VCStatus = copyFrom.VCStatus;
        }



        /// <summary>
        /// Constructor for an empty data object
        /// </summary>
        public VCPaintDataObject()
        {
        }
        

        /// <summary>
        /// Copies the values of the data object to the Entity passed in.
        /// </summary>
        public void CopyBack(VCPaint copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.OID.OBID = m_OBID;
            copyTo.CodeText = m_CodeText;
            copyTo.WUCount = m_WUCount;
            copyTo.WUIndicator = m_WUIndicator;
            copyTo.OID.OBID = m_OBID;
            copyTo.Amount = m_Amount;
            copyTo.AmountIndicator = m_AmountIndicator;
            copyTo.DescriptionText = m_DescriptionText;
            copyTo.GuideNumber = m_GuideNumber;
            copyTo.ReferenceSequence = m_ReferenceSequence;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.RepairMethod = m_RepairMethod;
            copyTo.VCStatus = m_VCStatus;

        }
        

        /// <summary>
        /// Gets or sets the value of the property CodeText
        /// </summary>
        public System.String CodeText
        {
            get { return m_CodeText; }
            set { m_CodeText = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property WUCount
        /// </summary>
        public System.Double WUCount
        {
            get { return m_WUCount; }
            set { m_WUCount = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property WUIndicator
        /// </summary>
        public System.String WUIndicator
        {
            get { return m_WUIndicator; }
            set { m_WUIndicator = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property Amount
        /// </summary>
        public Currency Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property AmountIndicator
        /// </summary>
        public System.String AmountIndicator
        {
            get { return m_AmountIndicator; }
            set { m_AmountIndicator = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property DescriptionText
        /// </summary>
        public System.String DescriptionText
        {
            get { return m_DescriptionText; }
            set { m_DescriptionText = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property GuideNumber
        /// </summary>
        public System.Int32 GuideNumber
        {
            get { return m_GuideNumber; }
            set { m_GuideNumber = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property ReferenceSequence
        /// </summary>
        public System.Int32 ReferenceSequence
        {
            get { return m_ReferenceSequence; }
            set { m_ReferenceSequence = value; }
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
        /// Gets or sets the value of the property RepairMethod
        /// </summary>
        public RepairMethodEnum RepairMethod
        {
            get { return m_RepairMethod; }
            set { m_RepairMethod = value; }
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
