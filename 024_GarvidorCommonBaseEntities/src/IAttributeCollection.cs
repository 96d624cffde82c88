/*
 * The attribute table of an entity seen through its name lookup only.
 */
namespace Garvidor.Common.BaseEntities
{
	public interface IAttributeCollection
	{
		EntityAttribute this[string Name] { get; }
	}
}
