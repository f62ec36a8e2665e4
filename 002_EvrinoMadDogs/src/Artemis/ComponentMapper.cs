using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// Typed access to one component type of the entities of a world.
    /// </summary>
    public sealed class ComponentMapper<T> where T : IComponent
    {
        private readonly EntityWorld world;

        public ComponentMapper(EntityWorld world)
        {
            if (world == null) throw new ArgumentNullException(nameof(world));

            this.world = world;
        }

        /// <summary>
        /// The component of exactly type T, or default when the entity has none.
        /// </summary>
        public T Get(Entity entity)
        {
            if (entity == null) throw new ArgumentNullException(nameof(entity));

            return entity.GetComponent<T>();
        }
    }
}
