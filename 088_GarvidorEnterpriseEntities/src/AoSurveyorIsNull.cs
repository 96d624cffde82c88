/*
 * Gives one check over the base-held attribute table: Name is true when that entry's Value is
 * null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoSurveyorIsNull : IsNullHelper
    {
        public AoSurveyorIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Name
        ///</summary>
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null; }
        }
    }
}
