/*
 * Wraps an attribute table and exposes five null checks on it, one per entry name. The class
 * declares no fields, and everything it reads comes through the inherited m_Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ArchiveInstanceContentIsNull : IsNullHelper
    {
        public ArchiveInstanceContentIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// DataFormat
        ///</summary>
        public bool DataFormat
        {
            get { return m_Attributes["DataFormat"].Value == null; }
        }

        ///<summary>
        /// DataKey
        ///</summary>
        public bool DataKey
        {
            // An empty DataKey string is also not null.
            get { return m_Attributes["DataKey"].Value == null; }
        }

        ///<summary>
        /// DataType
        ///</summary>
        public bool DataType
        {
            get { return m_Attributes["DataType"].Value == null; }
        }

        ///<summary>
        /// DataVersion
        ///</summary>
        public bool DataVersion
        {
            // A DataVersion of 0 is a value and gives false.
            get { return m_Attributes["DataVersion"].Value == null; }
        }

        ///<summary>
        /// Descriptor
        ///</summary>
        public bool Descriptor
        {
            get { return m_Attributes["Descriptor"].Value == null; }
        }
    }
}
