/*
 * Reports whether the XMLRules entry of the inherited m_Attributes table holds a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MUACompanyIsNull : IsNullHelper
    {
        public MUACompanyIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool XMLRules
        {
            get { return m_Attributes["XMLRules"].Value == null; }
        }
    }
}
