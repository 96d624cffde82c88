/*
 * Copies a FeatureSets entity's code, name, value and Guid key into a serializable object and
 * back. The constructor always takes the key. It takes each string only when its IsNull flag is
 * false. CopyBack writes all three strings, nulls included, and the key into copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class FeatureSetsDataObject
    {
        private string m_Code;
        private string m_Name;
        private string m_Value;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public FeatureSetsDataObject(FeatureSets copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Code)
            this.m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.Name)
            this.m_Name = copyFrom.Name;
            if (!copyFrom.IsNull.Value)
            this.m_Value = copyFrom.Value;
        }
        public FeatureSetsDataObject()
        {
        }
        
        /// <summary>
        /// A member skipped in the constructor because it was null is written back as null here.
        /// </summary>
        public void CopyBack(FeatureSets copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Code = this.m_Code;
            copyTo.Name = this.m_Name;
            copyTo.Value = this.m_Value;
        }
        
        public string Code
        {
            get 
            {
                return m_Code;
            }
            set 
            {
                m_Code = value;
            }
        }
        
        public string Name
        {
            get 
            {
                return m_Name;
            }
            set 
            {
                m_Name = value;
            }
        }
        
        public string Value
        {
            get 
            {
                return m_Value;
            }
            set 
            {
                m_Value = value;
            }
        }
    }
}
