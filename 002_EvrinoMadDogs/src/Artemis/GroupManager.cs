using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Utils;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// Entities by group name. An entity is in its group from the moment the group is set until
    /// the world's Update removes it after Delete; callers skip entities marked deleted.
    /// </summary>
    public sealed class GroupManager
    {
        private readonly Dictionary<string, List<Entity>> entitiesByGroup = new Dictionary<string, List<Entity>>();

        /// <summary>
        /// Entities of the group in the order they joined it; empty for an unknown group.
        /// </summary>
        public Bag<Entity> GetEntities(string group)
        {
            if (group == null) throw new ArgumentNullException(nameof(group));

            List<Entity> entities;
            return this.entitiesByGroup.TryGetValue(group, out entities) ? new Bag<Entity>(entities) : new Bag<Entity>();
        }

        public string GetGroupOf(Entity entity) { return entity?.Group; }

        internal void Add(Entity entity)
        {
            if (entity.Group == null) return;

            List<Entity> entities;
            if (!this.entitiesByGroup.TryGetValue(entity.Group, out entities))
                this.entitiesByGroup.Add(entity.Group, entities = new List<Entity>());
            entities.Add(entity);
        }

        internal void Remove(Entity entity)
        {
            List<Entity> entities;
            if (entity.Group != null && this.entitiesByGroup.TryGetValue(entity.Group, out entities))
                entities.Remove(entity);
        }
    }
}
