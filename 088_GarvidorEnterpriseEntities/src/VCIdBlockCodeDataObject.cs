using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Holds all properties of an instance of the class VCIdBlockCode.
    /// </summary>
    [Serializable()]
    public class VCIdBlockCodeDataObject
    {
       /// <summary>
        /// Stores the OBID property of an instance of the class VCIdBlockCode.
        /// </summary>    
        private Guid m_OBID = System.Guid.Empty;
        
        /// <summary>
        /// Retrieves the OBID property of an instance of the class VCIdBlockCode.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }                


        /// <summary>
        /// Stores the Amount property of an instance of the class VCIdBlockCode.
        /// </summary>
        private Currency m_Amount ;

        /// <summary>
        /// Stores the BlockCode property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.Int32 m_BlockCode ;

        /// <summary>
        /// Stores the IsActive property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.Boolean m_IsActive ;

        /// <summary>
        /// Stores the RegNum property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.Int32 m_RegNum ;

        /// <summary>
        /// Stores the RegOrder property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.Int32 m_RegOrder ;

        /// <summary>
        /// Stores the Value property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.Double m_Value ;

        /// <summary>
        /// Stores the ValueType property of an instance of the class VCIdBlockCode.
        /// </summary>
        private System.String m_ValueType ;

        /// <summary>
        /// Stores the VCStatus property of an instance of the class VCIdBlockCode.
        /// </summary>
        private VCStatusEnum m_VCStatus ;



        /// <summary>
        /// Constructor for data object
        /// </summary>
        public VCIdBlockCodeDataObject(VCIdBlockCode copyFrom)
        {

            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.Amount)
                m_Amount = copyFrom.Amount;
            if( !copyFrom.IsNull.BlockCode)
                m_BlockCode = copyFrom.BlockCode;
            if( !copyFrom.IsNull.IsActive)
                m_IsActive = copyFrom.IsActive;
            if( !copyFrom.IsNull.RegNum)
                m_RegNum = copyFrom.RegNum;
            if( !copyFrom.IsNull.RegOrder)
                m_RegOrder = copyFrom.RegOrder;
            if( !copyFrom.IsNull.Value)
                m_Value = copyFrom.Value;
            if( !copyFrom.IsNull.ValueType)
                m_ValueType = copyFrom.ValueType;
            if( !copyFrom.IsNull.VCStatus)
                m_VCStatus = copyFrom.VCStatus;
        }



        /// <summary>
        /// Constructor for an empty data object
        /// </summary>
        public VCIdBlockCodeDataObject()
        {
        }
        

        /// <summary>
        /// Copies the values of the data object to the Entity passed in.
        /// </summary>
        public void CopyBack(VCIdBlockCode copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Amount = m_Amount;
            copyTo.BlockCode = m_BlockCode;
            copyTo.IsActive = m_IsActive;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.Value = m_Value;
            copyTo.ValueType = m_ValueType;
            copyTo.VCStatus = m_VCStatus;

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
        /// Gets or sets the value of the property BlockCode
        /// </summary>
        public System.Int32 BlockCode
        {
            get { return m_BlockCode; }
            set { m_BlockCode = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property IsActive
        /// </summary>
        public System.Boolean IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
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
        /// Gets or sets the value of the property Value
        /// </summary>
        public System.Double Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property ValueType
        /// </summary>
        public System.String ValueType
        {
            get { return m_ValueType; }
            set { m_ValueType = value; }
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
