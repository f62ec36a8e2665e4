using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity started to overwatch someone event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntityOverwatchStartedEvent : IEvent, IEquatable<EntityOverwatchStartedEvent>
    {
        #region Properties

        /// <summary>
        /// Entity that started to overwatch.
        /// </summary>
        public Game.Components.Tactical.Identity Entity { get; set; }

        /// <summary>
        /// The overwatch ability.
        /// </summary>
        public string AttackAbilityTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntityOverwatchStartedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntityOverwatchStartedEvent(Game.Components.Tactical.Identity entity, string attackAbilityTemplateId)
        {

            Entity = entity;
            AttackAbilityTemplateId = attackAbilityTemplateId;
        }

        #endregion

        #region IEquatable<EntityOverwatchStartedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (AttackAbilityTemplateId != null ? AttackAbilityTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntityOverwatchStartedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntityOverwatchStartedEvent);
        }

        /// <summary>
        /// Checks the other EntityOverwatchStartedEvent is equivalent.
        /// </summary>
        public bool Equals(EntityOverwatchStartedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Entity, other.Entity)) &&

                (Object.Equals(this.AttackAbilityTemplateId, other.AttackAbilityTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntityOverwatchStartedEvent, Entity: "+this.Entity+", AttackAbilityTemplateId: "+this.AttackAbilityTemplateId;
        }

        #endregion
    }
}
