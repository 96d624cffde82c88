/*
 * Tells whether one entity attribute currently holds no value. It keeps the attribute itself, not
 * its value, so it answers for the attribute's value at the moment it is read, and it reads as a
 * bool wherever a bool is expected.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	[Serializable]
	public class NullIndicator
	{
		private EntityAttribute m_Attribute;

		public NullIndicator(EntityAttribute attribute)
		{
			m_Attribute = attribute;
		}

		public bool IsNull
		{
			get { return m_Attribute.Value == null; }
		}

		public static implicit operator bool(NullIndicator indicator)
		{
			return indicator.IsNull;
		}
	}
}
