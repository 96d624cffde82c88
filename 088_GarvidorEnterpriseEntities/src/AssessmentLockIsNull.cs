/*
 * Gives four null tests over the attribute table passed to the base constructor, each reading its
 * entry afresh and true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentLockIsNull : IsNullHelper
    {
        public AssessmentLockIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// DocumentId
        ///</summary>
        public bool DocumentId
        {
            get { return m_Attributes["DocumentId"].Value == null; }
        }

        ///<summary>
        /// IsCheckedOut
        ///</summary>
        public bool IsCheckedOut
        {
            // True means IsCheckedOut is unset; a stored false reads as not null.
            get { return m_Attributes["IsCheckedOut"].Value == null; }
        }

        ///<summary>
        /// LockTimestamp
        ///</summary>
        public bool LockTimestamp
        {
            // Any LockTimestamp value, even a default one, gives false.
            get { return m_Attributes["LockTimestamp"].Value == null; }
        }

        ///<summary>
        /// UserLockId
        ///</summary>
        public bool UserLockId
        {
            get { return m_Attributes["UserLockId"].Value == null; }
        }
    }
}
