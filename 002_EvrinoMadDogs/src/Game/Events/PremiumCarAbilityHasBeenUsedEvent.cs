using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Premium car ability usage event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PremiumCarAbilityHasBeenUsedEvent : IEvent, IEquatable<PremiumCarAbilityHasBeenUsedEvent>
    {
        #region Properties

        /// <summary>
        /// Car ability entity id.
        /// </summary>
        public Game.Components.Tactical.Identity Ability { get; set; }

        /// <summary>
        /// Car ability template id
        /// </summary>
        public string AbilityTemplateId { get; set; }

        /// <summary>
        /// Car template id
        /// </summary>
        public string CarTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PremiumCarAbilityHasBeenUsedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public PremiumCarAbilityHasBeenUsedEvent(Game.Components.Tactical.Identity ability, string abilityTemplateId, string carTemplateId)
        {

            Ability = ability;
            AbilityTemplateId = abilityTemplateId;
            CarTemplateId = carTemplateId;
        }

        #endregion


        #region IEquatable<PremiumCarAbilityHasBeenUsedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Ability != null ? Ability.GetHashCode() : 0) + (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0) + (CarTemplateId != null ? CarTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other PremiumCarAbilityHasBeenUsedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as PremiumCarAbilityHasBeenUsedEvent);
        }

        /// <summary>
        /// Checks the other PremiumCarAbilityHasBeenUsedEvent is equivalent.
        /// </summary>
        public bool Equals(PremiumCarAbilityHasBeenUsedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Ability, other.Ability)) &&

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId)) &&

                (Object.Equals(this.CarTemplateId, other.CarTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "PremiumCarAbilityHasBeenUsedEvent, Ability: "+this.Ability+", AbilityTemplateId: "+this.AbilityTemplateId+", CarTemplateId: "+this.CarTemplateId;
        }

        #endregion
    }
}
