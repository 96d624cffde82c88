/*
 * Detaches an FTPCopyJobDetails entity's company code, password, source URL, terminal ID, user,
 * user ID and Guid key into a serializable object. The constructor always copies the key. It
 * copies each of the six strings only where the entity's IsNull flag is false, leaving null
 * otherwise. CopyBack assigns all six strings and the key, the latter via copyTo.OID.OBID, so null
 * fields overwrite whatever the target held. Values pass through in both directions without
 * change.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class FTPCopyJobDetailsDataObject
    {
        private string m_CompanyCode;
        private string m_Password;
        private string m_SourceURL;
        private string m_TerminalID;
        private string m_User;
        private string m_UserID;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        /// <summary>
        /// Throws NullReferenceException on a null copyFrom, at the read of OBID.
        /// </summary>
        public FTPCopyJobDetailsDataObject(FTPCopyJobDetails copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.CompanyCode)
            this.m_CompanyCode = copyFrom.CompanyCode;
            if (!copyFrom.IsNull.Password)
            this.m_Password = copyFrom.Password;
            if (!copyFrom.IsNull.SourceURL)
            this.m_SourceURL = copyFrom.SourceURL;
            if (!copyFrom.IsNull.TerminalID)
            this.m_TerminalID = copyFrom.TerminalID;
            if (!copyFrom.IsNull.User)
            this.m_User = copyFrom.User;
            if (!copyFrom.IsNull.UserID)
            this.m_UserID = copyFrom.UserID;
        }
        public FTPCopyJobDetailsDataObject()
        {
        }
        
        /// <summary>
        /// To update only some members, start from an object built from the current entity, because
        /// every member is overwritten here.
        /// </summary>
        public void CopyBack(FTPCopyJobDetails copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.CompanyCode = this.m_CompanyCode;
            copyTo.Password = this.m_Password;
            copyTo.SourceURL = this.m_SourceURL;
            copyTo.TerminalID = this.m_TerminalID;
            copyTo.User = this.m_User;
            copyTo.UserID = this.m_UserID;
        }
        
        public string CompanyCode
        {
            get 
            {
                return m_CompanyCode;
            }
            set 
            {
                m_CompanyCode = value;
            }
        }
        
        public string Password
        {
            get 
            {
                return m_Password;
            }
            set 
            {
                m_Password = value;
            }
        }
        
        public string SourceURL
        {
            get 
            {
                return m_SourceURL;
            }
            set 
            {
                m_SourceURL = value;
            }
        }
        
        public string TerminalID
        {
            get 
            {
                return m_TerminalID;
            }
            set 
            {
                m_TerminalID = value;
            }
        }
        
        public string User
        {
            get 
            {
                return m_User;
            }
            set 
            {
                m_User = value;
            }
        }
        
        public string UserID
        {
            get 
            {
                return m_UserID;
            }
            set 
            {
                m_UserID = value;
            }
        }
    }
}
