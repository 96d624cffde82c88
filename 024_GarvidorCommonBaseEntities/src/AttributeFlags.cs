/*
 * Flags an entity may give an attribute in place of its maximum length; Empty sets none.
 */
namespace Garvidor.Common.BaseEntities
{
	public enum AttributeFlags
	{
		Empty = 0
	}
}
