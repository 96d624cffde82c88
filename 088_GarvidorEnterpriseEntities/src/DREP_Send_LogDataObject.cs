/*
 * Holds a detached, serializable copy of a DREP_Send_Log entry's identifier, message and time. The
 * constructor copies fields in where the source's IsNull flags allow, and CopyBack writes them all
 * back.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_Send_LogDataObject
    {
        #region Data
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Log_Message;
        private System.DateTime m_Log_Time;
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
        public DREP_Send_LogDataObject(DREP_Send_Log copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Log_Message) m_Log_Message = copyFrom.Log_Message;
            // A null Log_Time leaves DateTime.MinValue, which CopyBack then assigns to the
            // target's Log_Time.
            if (!copyFrom.IsNull.Log_Time) m_Log_Time = copyFrom.Log_Time;
                  
        }
		
		public DREP_Send_LogDataObject()
		{
		}

        /// <summary>
        /// Both fields are written even if they were null in the source, so a null Log_Message is
        /// passed on as a null string.
        /// </summary>
        public void CopyBack(DREP_Send_Log copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Log_Message = m_Log_Message;
            copyTo.Log_Time = m_Log_Time;
                  
        }
        #endregion

        #region Public Properties
        public string Log_Message
        {
            get { return m_Log_Message; }
            set { m_Log_Message = value; }
        }
        public System.DateTime Log_Time
        {
            get { return m_Log_Time; }
            set { m_Log_Time = value; }
        }
		           
        #endregion
    }


}
