/*
 * Substitutes the current value of one EntityAttribute, read at each call rather than when the
 * parameter is built, and resolves any expression to itself.
 */
using System.Windows.Forms;

namespace Garvidor.Common.BaseEntities.Substitution
{
    public class EntityAttributeParameter : SubstitutionParameter
	{
        protected EntityAttribute m_TargetAttribute;

        public EntityAttributeParameter(string name, EntityAttribute attribute)
		{
			m_Name = name;
            m_TargetAttribute = attribute;
		}

		public override object DoSubstitute(string expression)
		{
            return m_TargetAttribute.Value;
		}

		public override SubstitutionParameter ResolveToParameter(string expression)
		{
			return this;
		}

        public EntityAttribute InnerAttribute { get { return m_TargetAttribute; } }
    }
}
