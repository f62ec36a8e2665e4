using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity has spawned a new summon event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntitySummonSpawnedEvent : IEvent, IEquatable<EntitySummonSpawnedEvent>
    {
        #region Properties

        /// <summary>
        /// Caster of the summon entity (not owner!).
        /// </summary>
        public Game.Components.Tactical.Identity Entity { get; set; }

        /// <summary>
        /// Who spawned the summon (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity SpawnSource { get; set; }

        /// <summary>
        /// Summon entity id.
        /// </summary>
        public int SummonId { get; set; }

        /// <summary>
        /// Summon entity template id.
        /// </summary>
        public string SummonTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntitySummonSpawnedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntitySummonSpawnedEvent(Game.Components.Tactical.Identity entity, Game.Components.Tactical.Identity spawnSource, int summonId, string summonTemplateId)
        {

            Entity = entity;
            SpawnSource = spawnSource;
            SummonId = summonId;
            SummonTemplateId = summonTemplateId;
        }

        #endregion

        #region IEquatable<EntitySummonSpawnedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (SpawnSource != null ? SpawnSource.GetHashCode() : 0) + (SummonId == default(Int32) ? 0 : SummonId.GetHashCode()) + (SummonTemplateId != null ? SummonTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntitySummonSpawnedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntitySummonSpawnedEvent);
        }

        /// <summary>
        /// Checks the other EntitySummonSpawnedEvent is equivalent.
        /// </summary>
        public bool Equals(EntitySummonSpawnedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Entity, other.Entity)) &&

                (Object.Equals(this.SpawnSource, other.SpawnSource)) &&

                (Object.Equals(this.SummonId, other.SummonId)) &&

                (Object.Equals(this.SummonTemplateId, other.SummonTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntitySummonSpawnedEvent, Entity: "+this.Entity+", SpawnSource: "+this.SpawnSource+", SummonId: "+this.SummonId+", SummonTemplateId: "+this.SummonTemplateId;
        }

        #endregion
    }
}
