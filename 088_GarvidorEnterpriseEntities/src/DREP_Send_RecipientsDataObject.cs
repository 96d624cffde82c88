/*
 * Represents one DREP_Send_Recipients record as a serializable object carrying the recipient,
 * assignee, status, several dates and identifiers, a resubmit count and a StatisticsRecorded flag.
 * The copy constructor takes OBID from the record, and each other field only if its IsNull flag is
 * false. CopyBack writes all eleven values, OBID included, back onto a record. The object enforces
 * no rules between fields, so combinations such as a read date without a received date pass
 * through untouched.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_Send_RecipientsDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty by default, which is the value a freshly built object hands to the target's
        /// OID.OBID.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_AssignTo;
        private System.DateTime m_Date_Added;
        /// <summary>
        /// Holds the zero value of DREPStatusEnum when the source's DREP_Status is null.
        /// </summary>
        private DREPStatusEnum m_DREP_Status;
        private string m_Recipient;
        private System.Guid m_Recipient_DataKey;
        private System.DateTime m_Recipient_DateRead;
        private System.DateTime m_Recipient_DateReceived;
        private System.Guid m_Recipient_SessionID;
        private int m_Resubmit_Count;
        private bool m_StatisticsRecorded;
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
        public DREP_Send_RecipientsDataObject(DREP_Send_Recipients copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.AssignTo) m_AssignTo = copyFrom.AssignTo;
            // Date fields left null by the source stay DateTime.MinValue here.
            if (!copyFrom.IsNull.Date_Added) m_Date_Added = copyFrom.Date_Added;
            if (!copyFrom.IsNull.DREP_Status) m_DREP_Status = copyFrom.DREP_Status;
            if (!copyFrom.IsNull.Recipient) m_Recipient = copyFrom.Recipient;
            // Recipient_DataKey and Recipient_SessionID stay Guid.Empty when they are null in the
            // source.
            if (!copyFrom.IsNull.Recipient_DataKey) m_Recipient_DataKey = copyFrom.Recipient_DataKey;
            if (!copyFrom.IsNull.Recipient_DateRead) m_Recipient_DateRead = copyFrom.Recipient_DateRead;
            if (!copyFrom.IsNull.Recipient_DateReceived) m_Recipient_DateReceived = copyFrom.Recipient_DateReceived;
            if (!copyFrom.IsNull.Recipient_SessionID) m_Recipient_SessionID = copyFrom.Recipient_SessionID;
            if (!copyFrom.IsNull.Resubmit_Count) m_Resubmit_Count = copyFrom.Resubmit_Count;
            // A null StatisticsRecorded leaves false, the same as an explicit false, so once
            // copied the flag cannot distinguish a null source value from false.
            if (!copyFrom.IsNull.StatisticsRecorded) m_StatisticsRecorded = copyFrom.StatisticsRecorded;
                  
        }
		
		public DREP_Send_RecipientsDataObject()
		{
		}

        /// <summary>
        /// No null checks are made; for example, a recipient whose DateRead was null arrives in
        /// copyTo as DateTime.MinValue, and a null Resubmit_Count arrives as 0.
        /// </summary>
        public void CopyBack(DREP_Send_Recipients copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.AssignTo = m_AssignTo;
            copyTo.Date_Added = m_Date_Added;
            copyTo.DREP_Status = m_DREP_Status;
            copyTo.Recipient = m_Recipient;
            copyTo.Recipient_DataKey = m_Recipient_DataKey;
            copyTo.Recipient_DateRead = m_Recipient_DateRead;
            copyTo.Recipient_DateReceived = m_Recipient_DateReceived;
            copyTo.Recipient_SessionID = m_Recipient_SessionID;
            copyTo.Resubmit_Count = m_Resubmit_Count;
            copyTo.StatisticsRecorded = m_StatisticsRecorded;
                  
        }
        #endregion

        #region Public Properties
        public string AssignTo
        {
            get { return m_AssignTo; }
            set { m_AssignTo = value; }
        }
        public System.DateTime Date_Added
        {
            get { return m_Date_Added; }
            set { m_Date_Added = value; }
        }
        /// <summary>
        /// The setter accepts any DREPStatusEnum value, including values with no named member,
        /// since nothing here validates it.
        /// </summary>
        public DREPStatusEnum DREP_Status
        {
            get { return m_DREP_Status; }
            set { m_DREP_Status = value; }
        }
        public string Recipient
        {
            get { return m_Recipient; }
            set { m_Recipient = value; }
        }
        public System.Guid Recipient_DataKey
        {
            get { return m_Recipient_DataKey; }
            set { m_Recipient_DataKey = value; }
        }
        public System.DateTime Recipient_DateRead
        {
            get { return m_Recipient_DateRead; }
            set { m_Recipient_DateRead = value; }
        }
        public System.DateTime Recipient_DateReceived
        {
            get { return m_Recipient_DateReceived; }
            set { m_Recipient_DateReceived = value; }
        }
        public System.Guid Recipient_SessionID
        {
            get { return m_Recipient_SessionID; }
            set { m_Recipient_SessionID = value; }
        }
        public int Resubmit_Count
        {
            get { return m_Resubmit_Count; }
            set { m_Resubmit_Count = value; }
        }
        /// <summary>
        /// A plain bool with no logic behind it; setting it does not record anything by itself.
        /// </summary>
        public bool StatisticsRecorded
        {
            get { return m_StatisticsRecorded; }
            set { m_StatisticsRecorded = value; }
        }
		           
        #endregion
    }


}
