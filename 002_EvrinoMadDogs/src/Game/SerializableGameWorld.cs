/*
 * Converts a live game world into a data contract of world info plus entity snapshots, and
 * rebuilds a new game world from one. Saving updates the world first, then copies each live
 * entity's group, tag and serializable components. Loading creates a fresh entity world, recreates
 * each entity with its group, tag and components, and wraps it with the stored info in a new game
 * world.
 */
using System;
using System.Collections.Generic;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Interface;

using System.Runtime.Serialization;

namespace Evrino.MadDogs.Game
{
    [DataContract]
    public sealed class SerializableGameWorld
    {
        [DataMember(Name = "inf")]
        public GameWorldInfo Info { get; set; }
        [DataMember(Name = "wd")]
        public SerializableEntityWorld World { get; set; }

        public SerializableGameWorld() { }
        public SerializableGameWorld(GameWorld gameWorld)
        {
            // Entities
            var serializableEntities = new List<SerializableEntity>();
            // Updating first lets pending entity changes reach the active set before it is read.
            gameWorld.World.Update();
            foreach (var entity in gameWorld.World.EntityManager.ActiveEntities)
            {
                if (entity == null || entity.IsDeleted)
                    continue;

                var serializableEntity = new SerializableEntity()
                {
                    Group = entity.Group,
                    Tag = entity.Tag,
                    Components = new List<object>()
                };
                foreach (var component in entity.Components)
                {
                    // Components whose type is not marked serializable are dropped from the
                    // snapshot.
                    if (!component.GetType().IsSerializable)
                        continue;

                    // A cloneable component is stored as its clone, so the snapshot does not share
                    // that object with the live world; others are stored as they are.
                    serializableEntity.Components.Add(
                        (component as ICloneable)?.Clone() ?? component);
                }

                serializableEntities.Add(serializableEntity);
            }

            // World
            var serializableWorld = new SerializableEntityWorld()
            {
                Entities = serializableEntities
            };

            // Info
            var gameWorldInfo = new GameWorldInfo(gameWorld);

            this.Info = gameWorldInfo;
            this.World = serializableWorld;
        }

        public GameWorld ToGameWorld(IServiceProvider serviceProvider)
        {
            var worldInfo = this.Info;

            // Entities
            var world = new EntityWorld();
            foreach (var serializableEntity in this.World.Entities)
            {
                Entity entity = null;
                // Empty or null group and tag are treated as absent; non-empty strings are
                // interned.
                if (!string.IsNullOrEmpty(serializableEntity.Group))
                    entity = world.CreateEntity(string.Intern(serializableEntity.Group));
                else
                    entity = world.CreateEntity();

                if (!string.IsNullOrEmpty(serializableEntity.Tag))
                    entity.Tag = string.Intern(serializableEntity.Tag);

                // Each stored component is cast to IComponent, so a snapshot entry of any other
                // type throws here.
                foreach (IComponent component in serializableEntity.Components)
                    entity.AddComponent(component);

                // Refresh is called once, after all components are added.
                entity.Refresh();
            }

            // Game World
            var gameWorld = new GameWorld(serviceProvider, worldInfo, world);
            // The world is updated before returning so the rebuilt entities take effect.
            gameWorld.World.Update();

            return gameWorld;
        }

        public override string ToString() { return $"cfg: {this.Info}, world: {this.World}"; }
    }
}
