/*
 * Holds the state of a lock on one back-office document in a serializable object: which document
 * it covers, whether it is checked out, the session holding it and when it was taken. The
 * constructor copies the identifier always and each lock field only when the entity's IsNull flag
 * is false. CopyBack writes all of them back unconditionally. Nothing here checks that the session
 * or timestamp agree with IsCheckedOut.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
	///  Data Object for BackOfficeLock
 	/// </summary>
    [Serializable]
    public class BackOfficeLockDataObject
    {
        private Guid m_OBID = Guid.Empty;
        public Guid     OBID                 { get { return this.m_OBID;            }
                                                    set { this.m_OBID               = value;}}			

        // the creation, followed by the copy from
        public BackOfficeLockDataObject( BackOfficeLock copyFrom)
        {
            this.m_OBID = copyFrom.OBID;
		            // A null DocumentId or LockHolderSessionId leaves Guid.Empty, and CopyBack
		            // later writes that empty Guid back.
		            if ( copyFrom.IsNull.DocumentId == false )
                this.m_DocumentId = copyFrom.DocumentId;
            // A null IsCheckedOut leaves the field false. After a round trip through CopyBack, the
            // entity reads as not checked out.
            if ( copyFrom.IsNull.IsCheckedOut == false )
                this.m_IsCheckedOut = copyFrom.IsCheckedOut;
            if ( copyFrom.IsNull.LockHolderSessionId == false )
                this.m_LockHolderSessionId = copyFrom.LockHolderSessionId;
            // A null LockTimeStamp stays DateTime.MinValue, which CopyBack writes back as the lock
            // time.
            if ( copyFrom.IsNull.LockTimeStamp == false )
                this.m_LockTimeStamp = copyFrom.LockTimeStamp;		}

		public BackOfficeLockDataObject()
		{
		}

		/// <summary>
		/// Assigns all four lock fields in one pass, with no ordering between them and no
		/// comparison against the entity's current lock.
		/// </summary>
		public void CopyBack( BackOfficeLock copyTo)
		{
            copyTo.OID.OBID = this.m_OBID;
	
            copyTo.DocumentId = this.m_DocumentId;
                copyTo.IsCheckedOut = this.m_IsCheckedOut;
            copyTo.LockHolderSessionId = this.m_LockHolderSessionId;
            copyTo.LockTimeStamp = this.m_LockTimeStamp;
		}
        /// <summary>
        /// DocumentId

        /// </summary>
		private Guid m_DocumentId;
        public Guid	     DocumentId       { get { return m_DocumentId;  }
                                                    set { m_DocumentId  = value; }}							
        /// <summary>
        /// IsCheckedOut

        /// </summary>
		private bool m_IsCheckedOut;
        public bool	     IsCheckedOut       { get { return m_IsCheckedOut;  }
                                                    set { m_IsCheckedOut  = value; }}							
        /// <summary>
        /// LockHolderSessionId

        /// </summary>
		private Guid m_LockHolderSessionId;
        public Guid	     LockHolderSessionId       { get { return m_LockHolderSessionId;  }
                                                    set { m_LockHolderSessionId  = value; }}							
        /// <summary>
        /// LockTimeStamp

        /// </summary>
		private DateTime m_LockTimeStamp;
        public DateTime	     LockTimeStamp       { get { return m_LockTimeStamp;  }
                                                    set { m_LockTimeStamp  = value; }}							
    }
}
