/*
 * Base of the per-entity IsNull helpers: each helper's boolean properties report whether one
 * attribute of the owning entity's attribute table currently holds no value.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	[Serializable]
	public abstract class IsNullHelper
	{
		protected AttributeHashtable m_Attributes;

		public IsNullHelper(AttributeHashtable attributes)
		{
			m_Attributes = attributes;
		}
	}
}
