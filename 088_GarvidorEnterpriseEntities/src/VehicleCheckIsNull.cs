/*
 * Answers, for Name, Note, Required and VCType, whether the matching entry in the table given to
 * IsNullHelper has a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VehicleCheckIsNull : IsNullHelper
    {
        public VehicleCheckIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool Name { get { return m_Attributes["Name"].Value == null; } }
        public bool Note { get { return m_Attributes["Note"].Value == null; } }
        /// <summary>
        /// Required reports only whether its entry is null, not the stored value itself.
        /// </summary>
        public bool Required { get { return m_Attributes["Required"].Value == null; } }
        public bool VCType { get { return m_Attributes["VCType"].Value == null; } }
    }
}
