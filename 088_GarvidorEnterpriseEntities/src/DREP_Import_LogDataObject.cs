/*
 * Holds a serializable copy of a DREP_Import_Log record's identifier, Details and EntryDate. The
 * constructor takes values from a live record, skipping any field that the record's IsNull flags
 * mark as null, and CopyBack writes them all onto another record.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DREP_Import_LogDataObject
    {
        #region Data
        /// <summary>
        /// Starts as Guid.Empty, so an object built with the parameterless constructor carries the
        /// empty identifier until OBID is set.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Details;
        private System.DateTime m_EntryDate;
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
        public DREP_Import_LogDataObject(DREP_Import_Log copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // A null Details leaves m_Details null, and a null EntryDate leaves default(DateTime);
            // CopyBack later writes exactly these values.
            if (!copyFrom.IsNull.Details) m_Details = copyFrom.Details;
            if (!copyFrom.IsNull.EntryDate) m_EntryDate = copyFrom.EntryDate;
                  
        }
		
		public DREP_Import_LogDataObject()
		{
		}

        public void CopyBack(DREP_Import_Log copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.Details = m_Details;
            copyTo.EntryDate = m_EntryDate;
                  
        }
        #endregion

        #region Public Properties
        public string Details
        {
            get { return m_Details; }
            set { m_Details = value; }
        }
        public System.DateTime EntryDate
        {
            get { return m_EntryDate; }
            set { m_EntryDate = value; }
        }
		           
        #endregion
    }


}
