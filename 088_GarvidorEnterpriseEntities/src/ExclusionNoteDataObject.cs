/*
 * Snapshots an ExclusionNote entity's active flag, code, description, last-updated date and Guid
 * key into a serializable object. The constructor always takes the key. It takes the other members
 * only where the entity's IsNull flag is false, so null columns leave .NET defaults behind.
 * CopyBack writes every field back unconditionally, with the key going to copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ExclusionNoteDataObject
    {
        private bool m_Active;
        private string m_Code;
        private string m_Description;
        private DateTime m_LastUpdatedDate;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public ExclusionNoteDataObject(ExclusionNote copyFrom)
        {
            // If Active is null on the entity, m_Active stays false, so a null flag and a false
            // flag look the same here.
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.Active)
            this.m_Active = copyFrom.Active;
            if (!copyFrom.IsNull.Code)
            this.m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.Description)
            this.m_Description = copyFrom.Description;
            // A null LastUpdatedDate leaves DateTime.MinValue in the field.
            if (!copyFrom.IsNull.LastUpdatedDate)
            this.m_LastUpdatedDate = copyFrom.LastUpdatedDate;
        }
        public ExclusionNoteDataObject()
        {
        }
        
        /// <summary>
        /// The false or DateTime.MinValue left by null members is written onto copyTo like any
        /// other value.
        /// </summary>
        public void CopyBack(ExclusionNote copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.Active = this.m_Active;
            copyTo.Code = this.m_Code;
            copyTo.Description = this.m_Description;
            copyTo.LastUpdatedDate = this.m_LastUpdatedDate;
        }
        
        public bool Active
        {
            get 
            {
                return m_Active;
            }
            set 
            {
                m_Active = value;
            }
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
        
        public string Description
        {
            get 
            {
                return m_Description;
            }
            set 
            {
                m_Description = value;
            }
        }
        
        public DateTime LastUpdatedDate
        {
            get 
            {
                return m_LastUpdatedDate;
            }
            set 
            {
                m_LastUpdatedDate = value;
            }
        }
    }
}
