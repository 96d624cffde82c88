/*
 * Persistence flags an entity may give an attribute in place of its maximum length.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	[Flags]
	public enum PersistenceAttributes
	{
		None = 0,
		CanBeNull = 1,
		Indexed = 2,
		Searchable = 4
	}
}
