using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Ability has been used event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class AbilityHasBeenUsedEvent : IEvent, IEquatable<AbilityHasBeenUsedEvent>
    {
        #region Properties

        /// <summary>
        /// Ability that has been used.
        /// </summary>
        public Game.Components.Tactical.Identity Ability { get; set; }

        /// <summary>
        /// Target of the ability; World for ground and untargeted uses.
        /// </summary>
        public Game.Components.Tactical.Identity Target { get; set; }

        /// <summary>
        /// Template of the used ability.
        /// </summary>
        public string AbilityTemplateId { get; set; }

        /// <summary>
        /// Position of the caster after the use.
        /// </summary>
        public Evrino.MadDogs.GameParameters.Point CasterPosition { get; set; }

        /// <summary>
        /// Position the ability was aimed at.
        /// </summary>
        public Evrino.MadDogs.GameParameters.Point TargetPosition { get; set; }

        /// <summary>
        /// Whether the ability has done its job.
        /// </summary>
        public bool IsSuccessful { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AbilityHasBeenUsedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public AbilityHasBeenUsedEvent(Game.Components.Tactical.Identity ability, Game.Components.Tactical.Identity target, string abilityTemplateId, Evrino.MadDogs.GameParameters.Point casterPosition, Evrino.MadDogs.GameParameters.Point targetPosition, bool isSuccessful)
        {

            Ability = ability;
            Target = target;
            AbilityTemplateId = abilityTemplateId;
            CasterPosition = casterPosition;
            TargetPosition = targetPosition;
            IsSuccessful = isSuccessful;
        }

        #endregion

        #region IEquatable<AbilityHasBeenUsedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Ability != null ? Ability.GetHashCode() : 0) + (Target != null ? Target.GetHashCode() : 0) + (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0) + (CasterPosition == default(Evrino.MadDogs.GameParameters.Point) ? 0 : CasterPosition.GetHashCode()) + (TargetPosition == default(Evrino.MadDogs.GameParameters.Point) ? 0 : TargetPosition.GetHashCode()) + (IsSuccessful == default(bool) ? 0 : IsSuccessful.GetHashCode());
        }

        /// <summary>
        /// Checks the other AbilityHasBeenUsedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as AbilityHasBeenUsedEvent);
        }

        /// <summary>
        /// Checks the other AbilityHasBeenUsedEvent is equivalent.
        /// </summary>
        public bool Equals(AbilityHasBeenUsedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Ability, other.Ability)) &&

                (Object.Equals(this.Target, other.Target)) &&

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId)) &&

                (Object.Equals(this.CasterPosition, other.CasterPosition)) &&

                (Object.Equals(this.TargetPosition, other.TargetPosition)) &&

                (Object.Equals(this.IsSuccessful, other.IsSuccessful));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "AbilityHasBeenUsedEvent, Ability: "+this.Ability+", Target: "+this.Target+", AbilityTemplateId: "+this.AbilityTemplateId+", CasterPosition: "+this.CasterPosition+", TargetPosition: "+this.TargetPosition+", IsSuccessful: "+this.IsSuccessful;
        }

        #endregion
    }
}
