using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis.Utils;

namespace Evrino.MadDogs.Artemis
{
    /// <summary>
    /// Keeps the active (refreshed) entities of a world in creation order.
    /// </summary>
    public sealed class EntityManager
    {
        private readonly List<Entity> activeEntities = new List<Entity>();
        private readonly List<Entity> deletedEntities = new List<Entity>();

        /// <summary>
        /// Refreshed entities not yet removed by Update; entities marked deleted are still here.
        /// </summary>
        public Bag<Entity> ActiveEntities { get { return new Bag<Entity>(this.activeEntities); } }

        public int ActiveEntitiesCount { get { return this.activeEntities.Count; } }

        /// <summary>
        /// Active entities whose components match the aspect.
        /// </summary>
        public Bag<Entity> GetEntities(Aspect aspect)
        {
            if (aspect == null) throw new ArgumentNullException(nameof(aspect));

            return new Bag<Entity>(this.activeEntities.Where(aspect.Interests));
        }

        internal void Refresh(Entity entity)
        {
            // The removal of a deleted entity is not undone by a late Refresh.
            if (entity.IsRefreshed || entity.IsDeleted) return;

            entity.IsRefreshed = true;
            this.activeEntities.Add(entity);
        }

        internal void MarkDeleted(Entity entity)
        {
            this.deletedEntities.Add(entity);
        }

        internal IList<Entity> TakeDeleted()
        {
            var result = this.deletedEntities.ToList();
            this.deletedEntities.Clear();
            foreach (var entity in result)
                this.activeEntities.Remove(entity);

            return result;
        }
    }
}
