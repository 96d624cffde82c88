/*
 * Gives null checks for four entries of the attribute table handed to the base constructor, each
 * looked up by literal key every time it is read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentBlockSaveIsNull : IsNullHelper
    {
        public AssessmentBlockSaveIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Assessment_FK
        ///</summary>
        public bool Assessment_FK
        {
            get { return m_Attributes["Assessment_FK"].Value == null; }
        }

        ///<summary>
        /// LockTimestamp
        ///</summary>
        public bool LockTimestamp
        {
            // Any stored LockTimestamp, including a default one, reads as not null.
            get { return m_Attributes["LockTimestamp"].Value == null; }
        }

        ///<summary>
        /// UserIdLock
        ///</summary>
        public bool UserIdLock
        {
            // A UserIdLock of 0 counts as set and gives false.
            get { return m_Attributes["UserIdLock"].Value == null; }
        }

        ///<summary>
        /// WAN
        ///</summary>
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null; }
        }
    }
}
