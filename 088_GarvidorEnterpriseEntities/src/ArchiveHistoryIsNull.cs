/*
 * Exposes null tests for five attributes of the table passed to the base constructor. Each getter
 * indexes by its literal key and reports whether the entry's Value is a null reference, so callers
 * can tell an absent value from a zero or empty one.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ArchiveHistoryIsNull : IsNullHelper
    {
        public ArchiveHistoryIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// ArchiveMachine
        ///</summary>
        public bool ArchiveMachine
        {
            get { return m_Attributes["ArchiveMachine"].Value == null; }
        }

        ///<summary>
        /// ArchiveStatus
        ///</summary>
        public bool ArchiveStatus
        {
            get { return m_Attributes["ArchiveStatus"].Value == null; }
        }

        ///<summary>
        /// AssessmentOBID
        ///</summary>
        public bool AssessmentOBID
        {
            get { return m_Attributes["AssessmentOBID"].Value == null; }
        }

        ///<summary>
        /// Details
        ///</summary>
        public bool Details
        {
            get { return m_Attributes["Details"].Value == null; }
        }

        ///<summary>
        /// RunDate
        ///</summary>
        public bool RunDate
        {
            // A stored RunDate of any kind gives false.
            get { return m_Attributes["RunDate"].Value == null; }
        }
    }
}
