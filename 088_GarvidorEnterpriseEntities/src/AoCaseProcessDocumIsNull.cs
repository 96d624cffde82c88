/*
 * Answers null checks for five named attributes of the table given at construction. Each property
 * returns whether the matching entry's Value is null, never the value itself.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoCaseProcessDocumIsNull : IsNullHelper
    {
        public AoCaseProcessDocumIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// DocumentName
        ///</summary>
        public bool DocumentName
        {
            get { return m_Attributes["DocumentName"].Value == null; }
        }

        ///<summary>
        /// IsActive
        ///</summary>
        public bool IsActive
        {
            // True here means IsActive has no value, not that something is active; a stored false
            // gives false.
            get { return m_Attributes["IsActive"].Value == null; }
        }

        ///<summary>
        /// IsMandatory
        ///</summary>
        public bool IsMandatory
        {
            // Same rule as IsActive: a stored false for IsMandatory reads as not null.
            get { return m_Attributes["IsMandatory"].Value == null; }
        }

        ///<summary>
        /// ProcessType
        ///</summary>
        public bool ProcessType
        {
            get { return m_Attributes["ProcessType"].Value == null; }
        }

        ///<summary>
        /// SalesType
        ///</summary>
        public bool SalesType
        {
            get { return m_Attributes["SalesType"].Value == null; }
        }
    }
}
