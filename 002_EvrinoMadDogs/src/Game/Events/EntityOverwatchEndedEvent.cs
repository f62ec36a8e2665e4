using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity finished to overwatch event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntityOverwatchEndedEvent : IEvent, IEquatable<EntityOverwatchEndedEvent>
    {
        #region Properties

        /// <summary>
        /// Entity that finished to overwatch.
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
        public EntityOverwatchEndedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntityOverwatchEndedEvent(Game.Components.Tactical.Identity entity, string attackAbilityTemplateId)
        {

            Entity = entity;
            AttackAbilityTemplateId = attackAbilityTemplateId;
        }

        #endregion

        #region IEquatable<EntityOverwatchEndedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (AttackAbilityTemplateId != null ? AttackAbilityTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntityOverwatchEndedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntityOverwatchEndedEvent);
        }

        /// <summary>
        /// Checks the other EntityOverwatchEndedEvent is equivalent.
        /// </summary>
        public bool Equals(EntityOverwatchEndedEvent other)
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
            return "EntityOverwatchEndedEvent, Entity: "+this.Entity+", AttackAbilityTemplateId: "+this.AttackAbilityTemplateId;
        }

        #endregion
    }
}
