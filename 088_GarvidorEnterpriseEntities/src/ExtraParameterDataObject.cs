/*
 * Holds an ExtraParameter entity's filter type, description, display name, parameter name,
 * parameter type, SQL value text and Guid key in a serializable object. The copy constructor
 * always takes the key. It takes each other member only when its IsNull flag is false, so null
 * enums fall back to their zero values and null strings stay null. CopyBack copies every member
 * back onto a target entity unconditionally, writing the key into copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ExtraParameterDataObject
    {
        private AeeFilterTypeEnum m_AeeFilterType;
        private string m_Description;
        private string m_DisplayName;
        private string m_ParameterName;
        private AeeParameterTypeEnum m_ParameterType;
        /// <summary>
        /// Kept as an opaque string; nothing here parses or inspects the SQL text.
        /// </summary>
        private string m_ValueSQL;
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
        }
        
        private Guid m_OBID = Guid.Empty;
        
        public ExtraParameterDataObject(ExtraParameter copyFrom)
        {
            // When AeeFilterType is null on the entity, the field keeps AeeFilterTypeEnum's zero
            // value.
            this.m_OBID = copyFrom.OBID;            if (!copyFrom.IsNull.AeeFilterType)
            this.m_AeeFilterType = copyFrom.AeeFilterType;
            if (!copyFrom.IsNull.Description)
            this.m_Description = copyFrom.Description;
            if (!copyFrom.IsNull.DisplayName)
            this.m_DisplayName = copyFrom.DisplayName;
            if (!copyFrom.IsNull.ParameterName)
            this.m_ParameterName = copyFrom.ParameterName;
            // ParameterType follows the same rule, defaulting to AeeParameterTypeEnum's zero value
            // when null.
            if (!copyFrom.IsNull.ParameterType)
            this.m_ParameterType = copyFrom.ParameterType;
            if (!copyFrom.IsNull.ValueSQL)
            this.m_ValueSQL = copyFrom.ValueSQL;
        }
        public ExtraParameterDataObject()
        {
        }
        
        /// <summary>
        /// The enum zero values left by null members are written to copyTo as ordinary values.
        /// </summary>
        public void CopyBack(ExtraParameter copyTo)
        {
            copyTo.OID.OBID = this.m_OBID;            copyTo.AeeFilterType = this.m_AeeFilterType;
            copyTo.Description = this.m_Description;
            copyTo.DisplayName = this.m_DisplayName;
            copyTo.ParameterName = this.m_ParameterName;
            copyTo.ParameterType = this.m_ParameterType;
            copyTo.ValueSQL = this.m_ValueSQL;
        }
        
        public AeeFilterTypeEnum AeeFilterType
        {
            get 
            {
                return m_AeeFilterType;
            }
            set 
            {
                m_AeeFilterType = value;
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
        
        public string DisplayName
        {
            get 
            {
                return m_DisplayName;
            }
            set 
            {
                m_DisplayName = value;
            }
        }
        
        public string ParameterName
        {
            get 
            {
                return m_ParameterName;
            }
            set 
            {
                m_ParameterName = value;
            }
        }
        
        public AeeParameterTypeEnum ParameterType
        {
            get 
            {
                return m_ParameterType;
            }
            set 
            {
                m_ParameterType = value;
            }
        }
        
        /// <summary>
        /// The setter accepts any string, null included, and CopyBack passes it to the entity
        /// unchanged.
        /// </summary>
        public string ValueSQL
        {
            get 
            {
                return m_ValueSQL;
            }
            set 
            {
                m_ValueSQL = value;
            }
        }
    }
}
