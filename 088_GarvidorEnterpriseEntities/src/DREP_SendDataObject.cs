/*
 * Mirrors a DREP_Send record as a serializable object with public properties for its assessment
 * number, dates, data key, machines, resubmit count, sender foreign keys and send status. Values
 * enter through the copy constructor, which always copies the identifier and copies each other
 * field only when the record's IsNull flag for it is false. They leave through CopyBack, which
 * assigns every field back to a record without checking anything. In between, callers can read and
 * change the fields freely through the property setters, which do no validation.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_SendDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty by default, and CopyBack sets the target's OID.OBID from it, so a new object
        /// written back without OBID set gives the target the empty identifier.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_AssessmentNumber;
        private System.DateTime m_Completed_Date;
        private System.Guid m_DataKey;
        private string m_DataType;
        private string m_Originator;
        private string m_Request_Machine;
        private System.DateTime m_Requested_Date;
        private int m_Resubmit_Count;
        private string m_Send_Machine;
        /// <summary>
        /// Foreign keys are held as raw Guids; nothing here loads or checks the rows they point to.
        /// </summary>
        private System.Guid m_Sender_Assessment_FK;
        private System.Guid m_Sender_Session_FK;
        private DREPStatusEnum m_SendStatus;
        private System.DateTime m_Started_Date;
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
        /// <summary>
        /// copyFrom must not be null: its OBID is read with no check, so a null argument fails with
        /// a NullReferenceException on the first statement.
        /// </summary>
        public DREP_SendDataObject(DREP_Send copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
            // Dates flagged null stay default(DateTime), that is DateTime.MinValue, for
            // Completed_Date, Requested_Date and Started_Date alike.
            if (!copyFrom.IsNull.Completed_Date) m_Completed_Date = copyFrom.Completed_Date;
            // A null DataKey, Sender_Assessment_FK or Sender_Session_FK stays Guid.Empty.
            if (!copyFrom.IsNull.DataKey) m_DataKey = copyFrom.DataKey;
            if (!copyFrom.IsNull.DataType) m_DataType = copyFrom.DataType;
            if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
            if (!copyFrom.IsNull.Request_Machine) m_Request_Machine = copyFrom.Request_Machine;
            if (!copyFrom.IsNull.Requested_Date) m_Requested_Date = copyFrom.Requested_Date;
            // A null Resubmit_Count stays 0, which cannot be told apart here from a stored 0.
            if (!copyFrom.IsNull.Resubmit_Count) m_Resubmit_Count = copyFrom.Resubmit_Count;
            if (!copyFrom.IsNull.Send_Machine) m_Send_Machine = copyFrom.Send_Machine;
            if (!copyFrom.IsNull.Sender_Assessment_FK) m_Sender_Assessment_FK = copyFrom.Sender_Assessment_FK;
            if (!copyFrom.IsNull.Sender_Session_FK) m_Sender_Session_FK = copyFrom.Sender_Session_FK;
            // A null SendStatus leaves the DREPStatusEnum field at its zero value.
            if (!copyFrom.IsNull.SendStatus) m_SendStatus = copyFrom.SendStatus;
            if (!copyFrom.IsNull.Started_Date) m_Started_Date = copyFrom.Started_Date;
                  
        }
		
		public DREP_SendDataObject()
		{
		}

        /// <summary>
        /// Fields are written in declaration order with no null checks, so a field the constructor
        /// skipped is written as its default; for example, a null Started_Date reaches copyTo as
        /// DateTime.MinValue.
        /// </summary>
        public void CopyBack(DREP_Send copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.AssessmentNumber = m_AssessmentNumber;
            copyTo.Completed_Date = m_Completed_Date;
            copyTo.DataKey = m_DataKey;
            copyTo.DataType = m_DataType;
            copyTo.Originator = m_Originator;
            copyTo.Request_Machine = m_Request_Machine;
            copyTo.Requested_Date = m_Requested_Date;
            copyTo.Resubmit_Count = m_Resubmit_Count;
            copyTo.Send_Machine = m_Send_Machine;
            copyTo.Sender_Assessment_FK = m_Sender_Assessment_FK;
            copyTo.Sender_Session_FK = m_Sender_Session_FK;
            copyTo.SendStatus = m_SendStatus;
            copyTo.Started_Date = m_Started_Date;
                  
        }
        #endregion

        #region Public Properties
        public string AssessmentNumber
        {
            get { return m_AssessmentNumber; }
            set { m_AssessmentNumber = value; }
        }
        public System.DateTime Completed_Date
        {
            get { return m_Completed_Date; }
            set { m_Completed_Date = value; }
        }
        public System.Guid DataKey
        {
            get { return m_DataKey; }
            set { m_DataKey = value; }
        }
        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        public string Originator
        {
            get { return m_Originator; }
            set { m_Originator = value; }
        }
        public string Request_Machine
        {
            get { return m_Request_Machine; }
            set { m_Request_Machine = value; }
        }
        public System.DateTime Requested_Date
        {
            get { return m_Requested_Date; }
            set { m_Requested_Date = value; }
        }
        /// <summary>
        /// The setter accepts any int, negative values included; no counting happens in this class.
        /// </summary>
        public int Resubmit_Count
        {
            get { return m_Resubmit_Count; }
            set { m_Resubmit_Count = value; }
        }
        public string Send_Machine
        {
            get { return m_Send_Machine; }
            set { m_Send_Machine = value; }
        }
        public System.Guid Sender_Assessment_FK
        {
            get { return m_Sender_Assessment_FK; }
            set { m_Sender_Assessment_FK = value; }
        }
        public System.Guid Sender_Session_FK
        {
            get { return m_Sender_Session_FK; }
            set { m_Sender_Session_FK = value; }
        }
        public DREPStatusEnum SendStatus
        {
            get { return m_SendStatus; }
            set { m_SendStatus = value; }
        }
        public System.DateTime Started_Date
        {
            get { return m_Started_Date; }
            set { m_Started_Date = value; }
        }
		           
        #endregion
    }


}
