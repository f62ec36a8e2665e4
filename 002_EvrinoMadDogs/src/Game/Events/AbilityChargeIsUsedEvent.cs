using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Ability charge is used event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class AbilityChargeIsUsedEvent : IEvent, IEquatable<AbilityChargeIsUsedEvent>
    {
        #region Properties

        /// <summary>
        /// Ability whose charge has been used.
        /// </summary>
        public Game.Components.Tactical.Identity Ability { get; set; }

        /// <summary>
        /// Template of the ability.
        /// </summary>
        public string AbilityTemplateId { get; set; }

        /// <summary>
        /// Charges left after the use.
        /// </summary>
        public int ChargesLeft { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AbilityChargeIsUsedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public AbilityChargeIsUsedEvent(Game.Components.Tactical.Identity ability, string abilityTemplateId, int chargesLeft)
        {

            Ability = ability;
            AbilityTemplateId = abilityTemplateId;
            ChargesLeft = chargesLeft;
        }

        #endregion

        #region IEquatable<AbilityChargeIsUsedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Ability != null ? Ability.GetHashCode() : 0) + (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0) + (ChargesLeft == default(int) ? 0 : ChargesLeft.GetHashCode());
        }

        /// <summary>
        /// Checks the other AbilityChargeIsUsedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as AbilityChargeIsUsedEvent);
        }

        /// <summary>
        /// Checks the other AbilityChargeIsUsedEvent is equivalent.
        /// </summary>
        public bool Equals(AbilityChargeIsUsedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Ability, other.Ability)) &&

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId)) &&

                (Object.Equals(this.ChargesLeft, other.ChargesLeft));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "AbilityChargeIsUsedEvent, Ability: "+this.Ability+", AbilityTemplateId: "+this.AbilityTemplateId+", ChargesLeft: "+this.ChargesLeft;
        }

        #endregion
    }
}
