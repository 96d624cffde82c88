/*
 * Cardinality of an association, given as its multiplicity: 1 for a single object, 0 for a list.
 */
namespace Garvidor.Common.BaseEntities
{
	public enum Cardinality
	{
		OneToMany = 0,
		OneToOne = 1
	}
}
