namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Helper used to control persistence of Entities
    /// </summary>
    public class PersistenceHelper : IPersistenceHelper
    {
        private Entity owner;

        public PersistenceHelper(Entity Owner)
        {
            owner = Owner;
        }

        /// <summary>
        /// Change the state of the entity, forcing a fully synchronise of properties if
        /// required.
        /// </summary>
        /// <param name="newState">The state to set the entity to</param>
        /// <param name="includeNonVersioned">Forcefully update properties so that the state
        /// doesnt have to be synchronised with the persistence layer</param>
        public void RestoreState(Entity.EntityState newState, bool includeNonVersioned)
        {
            owner.RestoreState(newState, includeNonVersioned);
        }

        /// <summary>
        /// Change the state of the entity, without invoking a forced property update
        /// </summary>
        /// <param name="newState"></param>
        public void RestoreState(Entity.EntityState newState)
        {
            owner.RestoreState(newState, false);
        }
    }
}
