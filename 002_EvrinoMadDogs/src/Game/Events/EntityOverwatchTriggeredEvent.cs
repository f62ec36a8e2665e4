using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity's overwatch triggered event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntityOverwatchTriggeredEvent : IEvent, IEquatable<EntityOverwatchTriggeredEvent>
    {
        #region Properties

        /// <summary>
        /// Entity that overwatched.
        /// </summary>
        public Game.Components.Tactical.Identity Entity { get; set; }

        /// <summary>
        /// Target the entity overwatched.
        /// </summary>
        public Game.Components.Tactical.Identity Target { get; set; }

        /// <summary>
        /// Position of overwatch target.
        /// </summary>
        public Evrino.MadDogs.GameParameters.Point TargetPosition { get; set; }

        /// <summary>
        /// The overwatch ability.
        /// </summary>
        public string AttackAbilityTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntityOverwatchTriggeredEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntityOverwatchTriggeredEvent(Game.Components.Tactical.Identity entity, Game.Components.Tactical.Identity target, Evrino.MadDogs.GameParameters.Point targetPosition, string attackAbilityTemplateId)
        {

            Entity = entity;
            Target = target;
            TargetPosition = targetPosition;
            AttackAbilityTemplateId = attackAbilityTemplateId;
        }

        #endregion

        #region IEquatable<EntityOverwatchTriggeredEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (Target != null ? Target.GetHashCode() : 0) + (TargetPosition == default(Evrino.MadDogs.GameParameters.Point) ? 0 : TargetPosition.GetHashCode()) + (AttackAbilityTemplateId != null ? AttackAbilityTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntityOverwatchTriggeredEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntityOverwatchTriggeredEvent);
        }

        /// <summary>
        /// Checks the other EntityOverwatchTriggeredEvent is equivalent.
        /// </summary>
        public bool Equals(EntityOverwatchTriggeredEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Entity, other.Entity)) &&

                (Object.Equals(this.Target, other.Target)) &&

                (Object.Equals(this.TargetPosition, other.TargetPosition)) &&

                (Object.Equals(this.AttackAbilityTemplateId, other.AttackAbilityTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntityOverwatchTriggeredEvent, Entity: "+this.Entity+", Target: "+this.Target+", TargetPosition: "+this.TargetPosition+", AttackAbilityTemplateId: "+this.AttackAbilityTemplateId;
        }

        #endregion
    }

}
