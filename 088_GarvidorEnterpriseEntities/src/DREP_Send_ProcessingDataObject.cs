/*
 * Wraps the identifier, assessment number and originator of a DREP_Send_Processing record in a
 * serializable object, filled by the copy constructor and returned to a record by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_Send_ProcessingDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty until the copy constructor or the OBID setter replaces it.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_AssessmentNumber;
        private string m_Originator;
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
        public DREP_Send_ProcessingDataObject(DREP_Send_Processing copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // Both string fields stay null when the source flags them null, so code reading
            // AssessmentNumber and Originator must allow for null.
            if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
            if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
                  
        }
		
		public DREP_Send_ProcessingDataObject()
		{
		}

        public void CopyBack(DREP_Send_Processing copyTo)
        {
            // The identifier goes to the target's OID.OBID, and the strings are assigned as held,
            // null included.
            copyTo.OID.OBID = m_OBID;
            copyTo.AssessmentNumber = m_AssessmentNumber;
            copyTo.Originator = m_Originator;
                  
        }
        #endregion

        #region Public Properties
        public string AssessmentNumber
        {
            get { return m_AssessmentNumber; }
            set { m_AssessmentNumber = value; }
        }
        public string Originator
        {
            get { return m_Originator; }
            set { m_Originator = value; }
        }
		           
        #endregion
    }


}
