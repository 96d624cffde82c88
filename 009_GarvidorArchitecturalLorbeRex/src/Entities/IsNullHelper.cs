/*
 * Base for the per-entity IsNull classes, which keep the attribute table given to them and test
 * its named entries for null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Architectural.LorbeRex.Entities
{
	[Serializable()]
	public abstract class IsNullHelper
	{
		protected AttributeHashtable m_Attributes;

		public IsNullHelper(AttributeHashtable attributes)	{ m_Attributes = attributes; }
	}
}
