/*
 * Reports whether each of four user-name entries in the inherited attribute table has a null
 * Value. The four are independent, so any mix of set and null names can occur.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentTagIsNull : IsNullHelper
    {
        public AssessmentTagIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// ApprovingUserName
        ///</summary>
        public bool ApprovingUserName
        {
            // An empty user name is not null and gives false.
            get { return m_Attributes["ApprovingUserName"].Value == null; }
        }

        ///<summary>
        /// AssessorUserName
        ///</summary>
        public bool AssessorUserName
        {
            get { return m_Attributes["AssessorUserName"].Value == null; }
        }

        ///<summary>
        /// AuthorisingUserName
        ///</summary>
        public bool AuthorisingUserName
        {
            get { return m_Attributes["AuthorisingUserName"].Value == null; }
        }

        ///<summary>
        /// EstimatingUserName
        ///</summary>
        public bool EstimatingUserName
        {
            // EstimatingUserName is read under its own key, like the other three.
            get { return m_Attributes["EstimatingUserName"].Value == null; }
        }
    }
}
