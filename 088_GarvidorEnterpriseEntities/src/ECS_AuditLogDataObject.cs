/*
 * Stores one ECS audit log entry as a serializable object. It holds identifiers for the audit,
 * document, session and snapshot, the audit and calculation types, a timestamp, input and output
 * data, a message, P8003Records text, request and response host names and IPs, and a Wan string.
 * The copy constructor reads OBID from an ECS_AuditLog, and each other field only when its IsNull
 * flag is false. CopyBack writes OBID to the target's OID.OBID and every other field as held.
 * Large payloads such as InputData and OutputData are kept as strings and travel with the object
 * when it is serialized.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class ECS_AuditLogDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty for an object built without a source; it is separate from m_AuditId, which
        /// has its own copy step.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private System.Guid m_AuditId;
        private ECS_AuditTypeEnum m_AuditType;
        private ECS_CalcTypeEnum m_CalcType;
        /// <summary>
        /// Left as DateTime.MinValue when the source's DateTime is null.
        /// </summary>
        private System.DateTime m_DateTime;
        private System.Guid m_DocumentId;
        /// <summary>
        /// InputData, OutputData and P8003Records are stored as strings with no size limit in this
        /// class.
        /// </summary>
        private string m_InputData;
        private string m_Message;
        private string m_OutputData;
        private string m_P8003Records;
        /// <summary>
        /// Host names and IPs are plain strings; nothing here parses or checks the IP text.
        /// </summary>
        private string m_RequestHostIP;
        private string m_RequestHostName;
        private string m_ResponseServerIP;
        private string m_ResponseServerName;
        private System.Guid m_SessionId;
        private System.Guid m_SnapshotId;
        private string m_Wan;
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
        public ECS_AuditLogDataObject(ECS_AuditLog copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Each Guid field (AuditId, DocumentId, SessionId and SnapshotId) stays Guid.Empty
            // when the source marks it null.
            if (!copyFrom.IsNull.AuditId) m_AuditId = copyFrom.AuditId;
            // A null AuditType or CalcType leaves the zero value of ECS_AuditTypeEnum or
            // ECS_CalcTypeEnum.
            if (!copyFrom.IsNull.AuditType) m_AuditType = copyFrom.AuditType;
            if (!copyFrom.IsNull.CalcType) m_CalcType = copyFrom.CalcType;
            if (!copyFrom.IsNull.DateTime) m_DateTime = copyFrom.DateTime;
            if (!copyFrom.IsNull.DocumentId) m_DocumentId = copyFrom.DocumentId;
            if (!copyFrom.IsNull.InputData) m_InputData = copyFrom.InputData;
            if (!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
            if (!copyFrom.IsNull.OutputData) m_OutputData = copyFrom.OutputData;
            if (!copyFrom.IsNull.P8003Records) m_P8003Records = copyFrom.P8003Records;
            if (!copyFrom.IsNull.RequestHostIP) m_RequestHostIP = copyFrom.RequestHostIP;
            if (!copyFrom.IsNull.RequestHostName) m_RequestHostName = copyFrom.RequestHostName;
            if (!copyFrom.IsNull.ResponseServerIP) m_ResponseServerIP = copyFrom.ResponseServerIP;
            if (!copyFrom.IsNull.ResponseServerName) m_ResponseServerName = copyFrom.ResponseServerName;
            if (!copyFrom.IsNull.SessionId) m_SessionId = copyFrom.SessionId;
            if (!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
            if (!copyFrom.IsNull.Wan) m_Wan = copyFrom.Wan;
                  
        }
		
		public ECS_AuditLogDataObject()
		{
		}

        /// <summary>
        /// The identifier and all sixteen other fields are assigned without null checks, so a field
        /// the constructor skipped is written as its default; a null Message becomes a null string,
        /// and a null DateTime becomes DateTime.MinValue.
        /// </summary>
        public void CopyBack(ECS_AuditLog copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.AuditId = m_AuditId;
            copyTo.AuditType = m_AuditType;
            copyTo.CalcType = m_CalcType;
            copyTo.DateTime = m_DateTime;
            copyTo.DocumentId = m_DocumentId;
            copyTo.InputData = m_InputData;
            copyTo.Message = m_Message;
            copyTo.OutputData = m_OutputData;
            copyTo.P8003Records = m_P8003Records;
            copyTo.RequestHostIP = m_RequestHostIP;
            copyTo.RequestHostName = m_RequestHostName;
            copyTo.ResponseServerIP = m_ResponseServerIP;
            copyTo.ResponseServerName = m_ResponseServerName;
            copyTo.SessionId = m_SessionId;
            copyTo.SnapshotId = m_SnapshotId;
            copyTo.Wan = m_Wan;
                  
        }
        #endregion

        #region Public Properties
        public System.Guid AuditId
        {
            get { return m_AuditId; }
            set { m_AuditId = value; }
        }
        public ECS_AuditTypeEnum AuditType
        {
            get { return m_AuditType; }
            set { m_AuditType = value; }
        }
        public ECS_CalcTypeEnum CalcType
        {
            get { return m_CalcType; }
            set { m_CalcType = value; }
        }
        public System.DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }
        public System.Guid DocumentId
        {
            get { return m_DocumentId; }
            set { m_DocumentId = value; }
        }
        public string InputData
        {
            get { return m_InputData; }
            set { m_InputData = value; }
        }
        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }
        public string OutputData
        {
            get { return m_OutputData; }
            set { m_OutputData = value; }
        }
        /// <summary>
        /// P8003Records holds its content as one string; this class does not split or count it.
        /// </summary>
        public string P8003Records
        {
            get { return m_P8003Records; }
            set { m_P8003Records = value; }
        }
        public string RequestHostIP
        {
            get { return m_RequestHostIP; }
            set { m_RequestHostIP = value; }
        }
        public string RequestHostName
        {
            get { return m_RequestHostName; }
            set { m_RequestHostName = value; }
        }
        public string ResponseServerIP
        {
            get { return m_ResponseServerIP; }
            set { m_ResponseServerIP = value; }
        }
        public string ResponseServerName
        {
            get { return m_ResponseServerName; }
            set { m_ResponseServerName = value; }
        }
        /// <summary>
        /// SessionId is a plain Guid; nothing here ties it to any session object.
        /// </summary>
        public System.Guid SessionId
        {
            get { return m_SessionId; }
            set { m_SessionId = value; }
        }
        public System.Guid SnapshotId
        {
            get { return m_SnapshotId; }
            set { m_SnapshotId = value; }
        }
        /// <summary>
        /// Wan is stored and returned as given; its content is not examined here.
        /// </summary>
        public string Wan
        {
            get { return m_Wan; }
            set { m_Wan = value; }
        }
		           
        #endregion
    }


}
