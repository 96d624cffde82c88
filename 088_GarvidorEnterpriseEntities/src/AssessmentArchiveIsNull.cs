/*
 * Reports whether four attributes in the inherited table carry a null Value. The two archive dates
 * are checked separately, so either can be null while the other is set.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentArchiveIsNull : IsNullHelper
    {
        public AssessmentArchiveIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AssessmentNumber
        ///</summary>
        public bool AssessmentNumber
        {
            // An AssessmentNumber of 0 or an empty string still counts as present.
            get { return m_Attributes["AssessmentNumber"].Value == null; }
        }

        ///<summary>
        /// FirstArchivedDate
        ///</summary>
        public bool FirstArchivedDate
        {
            get { return m_Attributes["FirstArchivedDate"].Value == null; }
        }

        ///<summary>
        /// MostRecentArchivedDate
        ///</summary>
        public bool MostRecentArchivedDate
        {
            get { return m_Attributes["MostRecentArchivedDate"].Value == null; }
        }

        ///<summary>
        /// Originator
        ///</summary>
        public bool Originator
        {
            // Only a null Originator entry value gives true.
            get { return m_Attributes["Originator"].Value == null; }
        }
    }
}
