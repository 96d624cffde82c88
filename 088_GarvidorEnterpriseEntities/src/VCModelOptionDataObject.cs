using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Holds all properties of an instance of the class VCModelOption.
    /// </summary>
    [Serializable()]
    public class VCModelOptionDataObject
    {
       /// <summary>
        /// Stores the OBID property of an instance of the class VCModelOption.
        /// </summary>    
        private Guid m_OBID = System.Guid.Empty;
        
        /// <summary>
        /// Retrieves the OBID property of an instance of the class VCModelOption.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }                


        /// <summary>
        /// Stores the Code property of an instance of the class VCModelOption.
        /// </summary>
        private System.String m_Code ;

        /// <summary>
        /// Stores the Ind property of an instance of the class VCModelOption.
        /// </summary>
        private System.String m_Ind ;

        /// <summary>
        /// Stores the RegNum property of an instance of the class VCModelOption.
        /// </summary>
        private System.Int32 m_RegNum ;

        /// <summary>
        /// Stores the RegOrder property of an instance of the class VCModelOption.
        /// </summary>
        private System.Int32 m_RegOrder ;

        /// <summary>
        /// Stores the Text property of an instance of the class VCModelOption.
        /// </summary>
        private System.String m_Text ;

        /// <summary>
        /// Stores the VCStatus property of an instance of the class VCModelOption.
        /// </summary>
        private VCStatusEnum m_VCStatus ;



        /// <summary>
        /// Constructor for data object
        /// </summary>
        public VCModelOptionDataObject(VCModelOption copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if( !copyFrom.IsNull.Code)
                m_Code = copyFrom.Code;
            if( !copyFrom.IsNull.Ind)
                m_Ind = copyFrom.Ind;
            if( !copyFrom.IsNull.RegNum)
                m_RegNum = copyFrom.RegNum;
            if( !copyFrom.IsNull.RegOrder)
                m_RegOrder = copyFrom.RegOrder;
            if( !copyFrom.IsNull.Text)
                m_Text = copyFrom.Text;
            if( !copyFrom.IsNull.VCStatus)
                m_VCStatus = copyFrom.VCStatus;
        }



        /// <summary>
        /// Constructor for an empty data object
        /// </summary>
        public VCModelOptionDataObject()
        {
        }
        

        /// <summary>
        /// Copies the values of the data object to the Entity passed in.
        /// </summary>
        public void CopyBack(VCModelOption copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Code = m_Code;
            copyTo.Ind = m_Ind;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.Text = m_Text;
            copyTo.VCStatus = m_VCStatus;

        }
        

        /// <summary>
        /// Gets or sets the value of the property Code
        /// </summary>
        public System.String Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        /// <summary>
        /// Gets or sets the value of the property Ind
        /// </summary>
        public System.String Ind
        {
            get { return m_Ind; }
            set { m_Ind = value; }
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
        /// Gets or sets the value of the property Text
        /// </summary>
        public System.String Text
        {
            get { return m_Text; }
            set { m_Text = value; }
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
