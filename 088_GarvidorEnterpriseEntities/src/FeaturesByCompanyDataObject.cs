/*
 * Holds a FeaturesByCompany entity's custom-data string, active flag and Guid key in a
 * serializable object. The constructor always copies the key and copies the other two only when
 * their IsNull flags are false. CopyBack writes all of them onto a target entity, with the key
 * going to copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class FeaturesByCompanyDataObject
    {
        private string m_CustomData;
        private bool m_IsActive;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public FeaturesByCompanyDataObject(FeaturesByCompany copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.CustomData)
            this.m_CustomData = copyFrom.CustomData;
            // A null IsActive on the entity leaves false here, and CopyBack writes that false
            // back.
            if (!copyFrom.IsNull.IsActive)
            this.m_IsActive = copyFrom.IsActive;
        }
        public FeaturesByCompanyDataObject()
        {
        }
        
        public void CopyBack(FeaturesByCompany copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.CustomData = this.m_CustomData;
            copyTo.IsActive = this.m_IsActive;
        }
        
        public string CustomData
        {
            get 
            {
                return m_CustomData;
            }
            set 
            {
                m_CustomData = value;
            }
        }
        
        public bool IsActive
        {
            get 
            {
                return m_IsActive;
            }
            set 
            {
                m_IsActive = value;
            }
        }
    }
}
