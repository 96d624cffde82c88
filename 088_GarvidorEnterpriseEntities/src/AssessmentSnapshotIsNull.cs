/*
 * Tests nine attributes of the base-held table for a null Value, one property each. Flags such as
 * Closed and Parked report only whether a value is stored, not which value it is.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentSnapshotIsNull : IsNullHelper
    {
        public AssessmentSnapshotIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AssessmentData
        ///</summary>
        public bool AssessmentData
        {
            // Any non-null AssessmentData, even an empty one, gives false.
            get { return m_Attributes["AssessmentData"].Value == null; }
        }

        ///<summary>
        /// BranchId
        ///</summary>
        public bool BranchId
        {
            get { return m_Attributes["BranchId"].Value == null; }
        }

        ///<summary>
        /// Closed
        ///</summary>
        public bool Closed
        {
            // A Closed of false reads as not null; only a missing value gives true.
            get { return m_Attributes["Closed"].Value == null; }
        }

        ///<summary>
        /// CriticalChanges
        ///</summary>
        public bool CriticalChanges
        {
            // CriticalChanges is checked for absence only; a value of 0 or false gives false.
            get { return m_Attributes["CriticalChanges"].Value == null; }
        }

        ///<summary>
        /// DocumentId
        ///</summary>
        public bool DocumentId
        {
            get { return m_Attributes["DocumentId"].Value == null; }
        }

        ///<summary>
        /// DocumentType
        ///</summary>
        public bool DocumentType
        {
            get { return m_Attributes["DocumentType"].Value == null; }
        }

        ///<summary>
        /// DVC
        ///</summary>
        public bool DVC
        {
            // DVC and DVS are read under separate keys and can differ.
            get { return m_Attributes["DVC"].Value == null; }
        }

        ///<summary>
        /// DVS
        ///</summary>
        public bool DVS
        {
            get { return m_Attributes["DVS"].Value == null; }
        }

        ///<summary>
        /// Parked
        ///</summary>
        public bool Parked
        {
            // A Parked of false likewise gives false here.
            get { return m_Attributes["Parked"].Value == null; }
        }
    }
}
