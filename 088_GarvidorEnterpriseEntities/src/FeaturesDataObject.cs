/*
 * Snapshots a Features entity's code, comments, country, active and public flags, name, variable
 * type and Guid key into a serializable object. The copy constructor always takes the key. It
 * takes every other member only where the entity's IsNull flag is false, so null strings stay null
 * and null flags become false. CopyBack writes all members back unconditionally, with the key
 * going to copyTo.OID.OBID. A round trip therefore turns a null flag on the source into false on
 * the target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class FeaturesDataObject
    {
        private string m_Code;
        private string m_Comments;
        private string m_Country;
        private bool m_IsActive;
        private bool m_IsPublic;
        private string m_Name;
        private string m_VariableType;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public FeaturesDataObject(Features copyFrom)
        {
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Code)
            this.m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.Comments)
            this.m_Comments = copyFrom.Comments;
            if (!copyFrom.IsNull.Country)
            this.m_Country = copyFrom.Country;
            // A null IsActive leaves m_IsActive false.
            if (!copyFrom.IsNull.IsActive)
            this.m_IsActive = copyFrom.IsActive;
            // A null IsPublic likewise leaves false, indistinguishable from an explicit false.
            if (!copyFrom.IsNull.IsPublic)
            this.m_IsPublic = copyFrom.IsPublic;
            if (!copyFrom.IsNull.Name)
            this.m_Name = copyFrom.Name;
            if (!copyFrom.IsNull.VariableType)
            this.m_VariableType = copyFrom.VariableType;
        }
        public FeaturesDataObject()
        {
        }
        
        /// <summary>
        /// Every member is assigned, so fields left unset after the parameterless constructor write
        /// null or false to copyTo.
        /// </summary>
        public void CopyBack(Features copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Code = this.m_Code;
            copyTo.Comments = this.m_Comments;
            copyTo.Country = this.m_Country;
            copyTo.IsActive = this.m_IsActive;
            copyTo.IsPublic = this.m_IsPublic;
            copyTo.Name = this.m_Name;
            copyTo.VariableType = this.m_VariableType;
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
        
        public string Comments
        {
            get 
            {
                return m_Comments;
            }
            set 
            {
                m_Comments = value;
            }
        }
        
        public string Country
        {
            get 
            {
                return m_Country;
            }
            set 
            {
                m_Country = value;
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
        
        public bool IsPublic
        {
            get 
            {
                return m_IsPublic;
            }
            set 
            {
                m_IsPublic = value;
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
        
        public string VariableType
        {
            get 
            {
                return m_VariableType;
            }
            set 
            {
                m_VariableType = value;
            }
        }
    }
}
