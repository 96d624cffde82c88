/*
 * Restores a previous persistence state across a whole document by passing it to the persistence
 * helper of every entity the owner's tree holds.
 */
using System.Data;

namespace Garvidor.Common.BaseEntities
{
	public class DocumentPersistenceHelper : IPersistenceHelper
	{
		private EntityDocument m_Owner = null;

		public DocumentPersistenceHelper(EntityDocument Owner)
		{
			m_Owner = Owner;
		}

		public void RestoreState(Entity.EntityState oldState)
		{
			RestoreState(oldState, false);
		}
		public void RestoreState(Entity.EntityState oldState, bool includeNonVersioned)
		{
			// The list is rebuilt on each call, so it reflects the tree as it is now.
			EntityList entList = m_Owner.GetEntityList();
			foreach(Entity ent in entList)
				ent.PersistenceHelper.RestoreState(oldState, includeNonVersioned);

		}
	}
}
