/*
 * Checks whether the Name and Value entries of the inherited attribute table are null; each
 * property returns the test, never the data.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ArchiveContentAttributesIsNull : IsNullHelper
    {
        public ArchiveContentAttributesIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Name
        ///</summary>
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }

        ///<summary>
        /// Value
        ///</summary>
        public bool Value
        {
            // The key names the Value attribute; .Value then reads that entry's content.
            get { return m_Attributes["Value"].Value == null; }
        }
    }
}
