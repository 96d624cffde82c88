/*
 * Gives two null tests, RetrievalDate and RetrievedBy, read on demand from the attribute table
 * passed to the base class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ArchiveRetrievalHistoryIsNull : IsNullHelper
    {
        public ArchiveRetrievalHistoryIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// RetrievalDate
        ///</summary>
        public bool RetrievalDate
        {
            get { return m_Attributes["RetrievalDate"].Value == null; }
        }

        ///<summary>
        /// RetrievedBy
        ///</summary>
        public bool RetrievedBy
        {
            // An empty RetrievedBy string gives false.
            get { return m_Attributes["RetrievedBy"].Value == null; }
        }
    }
}
