/*
 * Keeps an Entities_Permission record's identifier and its Allow flag in a serializable object,
 * copied in by the constructor and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class Entities_PermissionDataObject
    {
        #region Data
        private System.Guid m_OBID = System.Guid.Empty;
        private bool m_Allow;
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
        public Entities_PermissionDataObject(Entities_Permission copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // A null Allow leaves false, so through this object it reads the same as an explicit
            // false.
            if (!copyFrom.IsNull.Allow) m_Allow = copyFrom.Allow;
                  
        }
		
		public Entities_PermissionDataObject()
		{
		}

        public void CopyBack(Entities_Permission copyTo)
        {
            // OBID goes to copyTo.OID.OBID, and Allow is assigned whatever it holds.
            copyTo.OID.OBID = m_OBID;
            copyTo.Allow = m_Allow;
                  
        }
        #endregion

        #region Public Properties
        public bool Allow
        {
            get { return m_Allow; }
            set { m_Allow = value; }
        }
		           
        #endregion
    }


}
