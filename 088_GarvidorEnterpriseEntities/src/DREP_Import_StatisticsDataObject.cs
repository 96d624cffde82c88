/*
 * Carries a DREP_Import_Statistics record's identifier, two data-type strings, two averaged times,
 * a record count, a received date, a status and a terminal ID as plain serializable fields. The
 * copy constructor fills each field from the source only when the source's IsNull flag for it is
 * false. CopyBack pushes every field back unconditionally, so the two methods form a round trip
 * between the record and this detached object.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_Import_StatisticsDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty until it is copied in or set; CopyBack writes it to the target's OID.OBID
        /// rather than to a top-level OBID.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Aee_DataType;
        private int m_Avg_Import_Time;
        private int m_Avg_Receive_Time;
        private string m_Hub_DataType;
        private int m_NumberOfRecords;
        private System.DateTime m_ReceivedDate;
        private DREPStatusEnum m_Status;
        private string m_TerminalID;
        #endregion

        #region Public Properties
        /// <summary>
        /// The unique identifier of this Object
        /// </summary>
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region Constructors
        public DREP_Import_StatisticsDataObject(DREP_Import_Statistics copyFrom)
        {
            // The identifier is copied without any null check, unlike every field after it.
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Aee_DataType) m_Aee_DataType = copyFrom.Aee_DataType;
            // Null numeric fields stay 0, and CopyBack then assigns that 0 to the target.
            if (!copyFrom.IsNull.Avg_Import_Time) m_Avg_Import_Time = copyFrom.Avg_Import_Time;
            if (!copyFrom.IsNull.Avg_Receive_Time) m_Avg_Receive_Time = copyFrom.Avg_Receive_Time;
            if (!copyFrom.IsNull.Hub_DataType) m_Hub_DataType = copyFrom.Hub_DataType;
            if (!copyFrom.IsNull.NumberOfRecords) m_NumberOfRecords = copyFrom.NumberOfRecords;
            if (!copyFrom.IsNull.ReceivedDate) m_ReceivedDate = copyFrom.ReceivedDate;
            // A null Status leaves m_Status at the enum's zero value.
            if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
            if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
                  
        }
		
		public DREP_Import_StatisticsDataObject()
		{
		}

        /// <summary>
        /// No IsNull flag is consulted here: every field, including those the constructor left at
        /// defaults, is assigned to copyTo.
        /// </summary>
        public void CopyBack(DREP_Import_Statistics copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Aee_DataType = m_Aee_DataType;
            copyTo.Avg_Import_Time = m_Avg_Import_Time;
            copyTo.Avg_Receive_Time = m_Avg_Receive_Time;
            copyTo.Hub_DataType = m_Hub_DataType;
            copyTo.NumberOfRecords = m_NumberOfRecords;
            copyTo.ReceivedDate = m_ReceivedDate;
            copyTo.Status = m_Status;
            copyTo.TerminalID = m_TerminalID;
                  
        }
        #endregion

        #region Public Properties
        public string Aee_DataType
        {
            get { return m_Aee_DataType; }
            set { m_Aee_DataType = value; }
        }
        /// <summary>
        /// Avg_Import_Time and Avg_Receive_Time are plain ints with no unit conversion in this
        /// class; whatever the record held is stored and returned as is.
        /// </summary>
        public int Avg_Import_Time
        {
            get { return m_Avg_Import_Time; }
            set { m_Avg_Import_Time = value; }
        }
        public int Avg_Receive_Time
        {
            get { return m_Avg_Receive_Time; }
            set { m_Avg_Receive_Time = value; }
        }
        public string Hub_DataType
        {
            get { return m_Hub_DataType; }
            set { m_Hub_DataType = value; }
        }
        public int NumberOfRecords
        {
            get { return m_NumberOfRecords; }
            set { m_NumberOfRecords = value; }
        }
        public System.DateTime ReceivedDate
        {
            get { return m_ReceivedDate; }
            set { m_ReceivedDate = value; }
        }
        public DREPStatusEnum Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        public string TerminalID
        {
            get { return m_TerminalID; }
            set { m_TerminalID = value; }
        }
		           
        #endregion
    }


}
