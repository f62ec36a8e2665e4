using System;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// The entity store of one game world. New entities are in their group at once and among the
    /// active entities after Refresh; Delete only marks an entity, and Update removes the marked ones
    /// from the groups, tags and active entities.
    /// </summary>
    public sealed class EntityWorld
    {
        private int nextEntityId;

        public EntityWorld()
        {
            this.EntityManager = new EntityManager();
            this.GroupManager = new GroupManager();
            this.TagManager = new TagManager();
        }

        public EntityManager EntityManager { get; }
        public GroupManager GroupManager { get; }
        public TagManager TagManager { get; }

        public Entity CreateEntity()
        {
            return new Entity(this, ++this.nextEntityId);
        }

        public Entity CreateEntity(string group)
        {
            var entity = this.CreateEntity();
            entity.Group = group;
            return entity;
        }

        /// <summary>
        /// Applies pending entity changes: entities marked deleted leave the world.
        /// </summary>
        public void Update()
        {
            foreach (var entity in this.EntityManager.TakeDeleted())
            {
                this.GroupManager.Remove(entity);
                this.TagManager.Unregister(entity);
            }
        }
    }
}
