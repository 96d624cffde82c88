using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Holds all properties of an instance of the class VCInvalidPart.
    /// </summary>
    [Serializable()]
    public class VCInvalidPartDataObject
    {
       /// <summary>
        /// Stores the OBID property of an instance of the class VCInvalidPart.
        /// </summary>    
        private Guid m_OBID = System.Guid.Empty;
        
        /// <summary>
        /// Retrieves the OBID property of an instance of the class VCInvalidPart.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }                


        /// <summary>
        /// Stores the ErrorCode property of an instance of the class VCInvalidPart.
        /// </summary>
        private System.String m_ErrorCode ;

        /// <summary>
        /// Stores the GuideNumber property of an instance of the class VCInvalidPart.
        /// </summary>
        private System.Int32 m_GuideNumber ;

        /// <summary>
        /// Stores the ReferenceSequence property of an instance of the class VCInvalidPart.
        /// </summary>
        private System.Int32 m_ReferenceSequence ;

        /// <summary>
        /// Stores the RegNum property of an instance of the class VCInvalidPart.
        /// </summary>
        private System.Int32 m_RegNum ;

        /// <summary>
        /// Stores the RegOrder property of an instance of the class VCInvalidPart.
        /// </summary>
        private System.Int32 m_RegOrder ;

        /// <summary>
        /// Stores the RepairMethod property of an instance of the class VCInvalidPart.
        /// </summary>
        private RepairMethodEnum m_RepairMethod ;

        /// <summary>
        /// Stores the VCStatus property of an instance of the class VCInvalidPart.
        /// </summary>
        private VCStatusEnum m_VCStatus ;



        /// <summary>
        /// Constructor for data object
        /// </summary>
        public VCInvalidPartDataObject(VCInvalidPart copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.ErrorCode)
                m_ErrorCode = copyFrom.ErrorCode;
            m_OBID = copyFrom.OBID;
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
        public VCInvalidPartDataObject()
        {
        }
        

        /// <summary>
        /// Copies the values of the data object to the Entity passed in.
        /// </summary>
        public void CopyBack(VCInvalidPart copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.ErrorCode = m_ErrorCode;
            copyTo.OID.OBID = m_OBID;
            copyTo.GuideNumber = m_GuideNumber;
            copyTo.ReferenceSequence = m_ReferenceSequence;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.RepairMethod = m_RepairMethod;
            copyTo.VCStatus = m_VCStatus;

        }
        

        /// <summary>
        /// Gets or sets the value of the property ErrorCode
        /// </summary>
        public System.String ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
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
