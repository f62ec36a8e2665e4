using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// The single entity of each tag (PLAYER, SHOP, GRID, BATTLE...). A tag given to a second entity
    /// moves to it.
    /// </summary>
    public sealed class TagManager
    {
        private readonly Dictionary<string, Entity> entitiesByTag = new Dictionary<string, Entity>();

        /// <summary>
        /// The entity with the tag, or null; an entity marked deleted is still returned until Update.
        /// </summary>
        public Entity GetEntity(string tag)
        {
            if (tag == null) throw new ArgumentNullException(nameof(tag));

            Entity entity;
            return this.entitiesByTag.TryGetValue(tag, out entity) ? entity : null;
        }

        public bool IsRegistered(string tag) { return tag != null && this.entitiesByTag.ContainsKey(tag); }

        internal void Register(Entity entity)
        {
            if (entity.Tag != null) this.entitiesByTag[entity.Tag] = entity;
        }

        internal void Unregister(Entity entity)
        {
            Entity registered;
            if (entity.Tag != null && this.entitiesByTag.TryGetValue(entity.Tag, out registered) && registered == entity)
                this.entitiesByTag.Remove(entity.Tag);
        }
    }
}
