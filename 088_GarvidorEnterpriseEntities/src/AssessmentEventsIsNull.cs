/*
 * Tests BranchId, LastUpdatedDate and RequestedDate for a null Value in the base-held attribute
 * table, one property each.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentEventsIsNull : IsNullHelper
    {
        public AssessmentEventsIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// BranchId
        ///</summary>
        public bool BranchId
        {
            // A BranchId of 0 is a value and gives false.
            get { return m_Attributes["BranchId"].Value == null; }
        }

        ///<summary>
        /// LastUpdatedDate
        ///</summary>
        public bool LastUpdatedDate
        {
            // The two dates are checked independently of each other.
            get { return m_Attributes["LastUpdatedDate"].Value == null; }
        }

        ///<summary>
        /// RequestedDate
        ///</summary>
        public bool RequestedDate
        {
            get { return m_Attributes["RequestedDate"].Value == null; }
        }
    }
}
