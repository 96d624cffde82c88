/*
 * Reports whether Company, Name and Text are null in the attribute table held by the base class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentNotesTemplateIsNull : IsNullHelper
    {
        public AssessmentNotesTemplateIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Company
        ///</summary>
        public bool Company
        {
            // A Company value of 0 or an empty one also reads false.
            get { return m_Attributes["Company"].Value == null; }
        }

        ///<summary>
        /// Name
        ///</summary>
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }

        ///<summary>
        /// Text
        ///</summary>
        public bool Text
        {
            // An empty Text string is not null and gives false.
            get { return m_Attributes["Text"].Value == null; }
        }
    }
}
