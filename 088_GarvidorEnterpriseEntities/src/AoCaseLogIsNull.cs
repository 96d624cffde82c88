/*
 * Wraps an attribute table handed to the base class and exposes one boolean per named attribute,
 * each true only when that attribute's Value is null. Nothing is cached, so every read looks the
 * entry up again.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoCaseLogIsNull : IsNullHelper
    {
        /// <summary>
        /// Keeps no state of its own; the table goes straight to the base constructor, and the
        /// getters below read entries through the inherited m_Attributes.
        /// </summary>
        public AoCaseLogIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// FieldName
        ///</summary>
        public bool FieldName
        {
            get { return m_Attributes["FieldName"].Value == null; }
        }

        ///<summary>
        /// NewValue
        ///</summary>
        public bool NewValue
        {
            get { return m_Attributes["NewValue"].Value == null; }
        }

        ///<summary>
        /// OldValue
        ///</summary>
        public bool OldValue
        {
            get { return m_Attributes["OldValue"].Value == null; }
        }

        ///<summary>
        /// ParentView
        ///</summary>
        public bool ParentView
        {
            get { return m_Attributes["ParentView"].Value == null; }
        }

        ///<summary>
        /// RegisteredDate
        ///</summary>
        public bool RegisteredDate
        {
            get { return m_Attributes["RegisteredDate"].Value == null; }
        }
    }
}
