using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity's overwatch interrupted event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntityOverwatchInterruptedEvent : IEvent, IEquatable<EntityOverwatchInterruptedEvent>
    {
        #region Properties

        /// <summary>
        /// Entity that broke the overwatch state.
        /// </summary>
        public Game.Components.Tactical.Identity Entity { get; set; }

        /// <summary>
        /// Who interrupted the overwatch of <see cref="Entity"/> (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity InterruptionSource { get; set; }

        /// <summary>
        /// The overwatch ability.
        /// </summary>
        public string AttackAbilityTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntityOverwatchInterruptedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntityOverwatchInterruptedEvent(Game.Components.Tactical.Identity entity, Game.Components.Tactical.Identity interruptionSource, string attackAbilityTemplateId)
        {

            Entity = entity;
            InterruptionSource = interruptionSource;
            AttackAbilityTemplateId = attackAbilityTemplateId;
        }

        #endregion


        #region IEquatable<EntityOverwatchInterruptedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (InterruptionSource != null ? InterruptionSource.GetHashCode() : 0) + (AttackAbilityTemplateId != null ? AttackAbilityTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntityOverwatchInterruptedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntityOverwatchInterruptedEvent);
        }

        /// <summary>
        /// Checks the other EntityOverwatchInterruptedEvent is equivalent.
        /// </summary>
        public bool Equals(EntityOverwatchInterruptedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Entity, other.Entity)) &&

                (Object.Equals(this.InterruptionSource, other.InterruptionSource)) &&

                (Object.Equals(this.AttackAbilityTemplateId, other.AttackAbilityTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntityOverwatchInterruptedEvent, Entity: "+this.Entity+", InterruptionSource: "+this.InterruptionSource+", AttackAbilityTemplateId: "+this.AttackAbilityTemplateId;
        }

        #endregion
    }
}
