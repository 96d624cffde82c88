/*
 * Provides null tests over an update-definition attribute table; each getter looks up its own key
 * in the inherited m_Attributes and compares the entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UpdateDefinitionIsNull : IsNullHelper
    {
        public UpdateDefinitionIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool Comments{get{return m_Attributes["Comments"].Value == null;}}
        public bool CompanyLoginCode{get{return m_Attributes["CompanyLoginCode"].Value == null;}}
        /// <summary>
        /// Data and DataSize are checked separately, and each is reported on its own.
        /// </summary>
        public bool Data{get{return m_Attributes["Data"].Value == null;}}
        public bool DataSize{get{return m_Attributes["DataSize"].Value == null;}}
        /// <summary>
        /// MinClientVersion and VersionNumber are only tested for null, never compared.
        /// </summary>
        public bool MinClientVersion{get{return m_Attributes["MinClientVersion"].Value == null;}}
        public bool UpdateDataType{get{return m_Attributes["UpdateDataType"].Value == null;}}
        public bool UpdateDate{get{return m_Attributes["UpdateDate"].Value == null;}}
        public bool UpdateSystem{get{return m_Attributes["UpdateSystem"].Value == null;}}
        public bool VersionNumber{get{return m_Attributes["VersionNumber"].Value == null;}}
    }
}
