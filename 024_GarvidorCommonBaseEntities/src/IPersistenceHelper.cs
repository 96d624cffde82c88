/*
 * Restores an entity to a saved Entity.EntityState, optionally including non-versioned data.
 */
namespace Garvidor.Common.BaseEntities
{
	public interface IPersistenceHelper
	{
		void RestoreState(Entity.EntityState oldState, bool includeNonVersioned);

		void RestoreState(Entity.EntityState oldState);
	}
}
