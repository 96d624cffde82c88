/*
 * Moves an ExternalServices entity's domain, password, service code, service description, URL,
 * user name and Guid key into a serializable object, and back again through CopyBack. The
 * constructor always reads the key. It reads each of the six strings only when the entity's IsNull
 * flag for it is false, so null columns stay null here. No value is transformed in either
 * direction. Strings are passed through exactly as stored, and CopyBack overwrites all six members
 * of the target, with the key going to copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ExternalServicesDataObject
    {
        private string m_Domain;
        private string m_Pwd;
        private string m_ServiceCode;
        private string m_ServiceDescription;
        private string m_Url;
        private string m_Usr;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public ExternalServicesDataObject(ExternalServices copyFrom)
        {
            // Each string is copied as the same reference; strings are immutable, so later changes
            // to the entity cannot alter these fields.
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Domain)
            this.m_Domain = copyFrom.Domain;
            if (!copyFrom.IsNull.Pwd)
            this.m_Pwd = copyFrom.Pwd;
            if (!copyFrom.IsNull.ServiceCode)
            this.m_ServiceCode = copyFrom.ServiceCode;
            if (!copyFrom.IsNull.ServiceDescription)
            this.m_ServiceDescription = copyFrom.ServiceDescription;
            if (!copyFrom.IsNull.Url)
            this.m_Url = copyFrom.Url;
            if (!copyFrom.IsNull.Usr)
            this.m_Usr = copyFrom.Usr;
        }
        public ExternalServicesDataObject()
        {
        }
        
        /// <summary>
        /// Null fields are assigned too, so calling CopyBack on a partly filled object clears the
        /// unset members of copyTo.
        /// </summary>
        public void CopyBack(ExternalServices copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Domain = this.m_Domain;
            copyTo.Pwd = this.m_Pwd;
            copyTo.ServiceCode = this.m_ServiceCode;
            copyTo.ServiceDescription = this.m_ServiceDescription;
            copyTo.Url = this.m_Url;
            copyTo.Usr = this.m_Usr;
        }
        
        public string Domain
        {
            get 
            {
                return m_Domain;
            }
            set 
            {
                m_Domain = value;
            }
        }
        
        public string Pwd
        {
            get 
            {
                return m_Pwd;
            }
            set 
            {
                m_Pwd = value;
            }
        }
        
        public string ServiceCode
        {
            get 
            {
                return m_ServiceCode;
            }
            set 
            {
                m_ServiceCode = value;
            }
        }
        
        public string ServiceDescription
        {
            get 
            {
                return m_ServiceDescription;
            }
            set 
            {
                m_ServiceDescription = value;
            }
        }
        
        public string Url
        {
            get 
            {
                return m_Url;
            }
            set 
            {
                m_Url = value;
            }
        }
        
        public string Usr
        {
            get 
            {
                return m_Usr;
            }
            set 
            {
                m_Usr = value;
            }
        }
    }
}
