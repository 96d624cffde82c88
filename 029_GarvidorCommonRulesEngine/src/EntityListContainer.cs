using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// Entity list container. The purpose of this is to associate an IEntityList
    /// with an IEntity so that we can render lists of information in reports using
    /// a mirror of processor constructs.
    /// </summary>
    [Serializable()]
    [AssociationAttribute("Entity", "DocumentEntity", 0, default(AggregationType), true)]
    internal class EntityListContainer : DocumentEntity
    {
        public EntityListContainer(EntityList lst)
        {
            foreach (DocumentEntity e in lst)
            {
                if (e.PersistState != DocumentEntity.EntityState.Deleted)
                    AddAssociated("Entity", e);
            }
        }

        public EntityList Entities
        {
            get
            {
                return Associated["Entity"].AsList;
            }
        }
    }
}
