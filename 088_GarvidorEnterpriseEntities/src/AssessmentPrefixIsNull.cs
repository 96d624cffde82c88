/*
 * Gives null tests for Prefix, Sequence and WorkProviderCode, each indexing the inherited table by
 * its literal key on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentPrefixIsNull : IsNullHelper
    {
        public AssessmentPrefixIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Prefix
        ///</summary>
        public bool Prefix
        {
            // An empty Prefix string reads as present.
            get { return m_Attributes["Prefix"].Value == null; }
        }

        ///<summary>
        /// Sequence
        ///</summary>
        public bool Sequence
        {
            // A Sequence of 0 is a value and gives false; only null gives true.
            get { return m_Attributes["Sequence"].Value == null; }
        }

        ///<summary>
        /// WorkProviderCode
        ///</summary>
        public bool WorkProviderCode
        {
            get { return m_Attributes["WorkProviderCode"].Value == null; }
        }
    }
}
