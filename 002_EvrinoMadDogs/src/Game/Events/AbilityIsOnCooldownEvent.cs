using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Ability is on cooldown event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class AbilityIsOnCooldownEvent : IEvent, IEquatable<AbilityIsOnCooldownEvent>
    {
        #region Properties

        /// <summary>
        /// Ability that went on cooldown.
        /// </summary>
        public Game.Components.Tactical.Identity Ability { get; set; }

        /// <summary>
        /// Template of the ability.
        /// </summary>
        public string AbilityTemplateId { get; set; }

        /// <summary>
        /// Cooldown in turns.
        /// </summary>
        public int Cooldown { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AbilityIsOnCooldownEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public AbilityIsOnCooldownEvent(Game.Components.Tactical.Identity ability, string abilityTemplateId, int cooldown)
        {

            Ability = ability;
            AbilityTemplateId = abilityTemplateId;
            Cooldown = cooldown;
        }

        #endregion

        #region IEquatable<AbilityIsOnCooldownEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Ability != null ? Ability.GetHashCode() : 0) + (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0) + (Cooldown == default(int) ? 0 : Cooldown.GetHashCode());
        }

        /// <summary>
        /// Checks the other AbilityIsOnCooldownEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as AbilityIsOnCooldownEvent);
        }

        /// <summary>
        /// Checks the other AbilityIsOnCooldownEvent is equivalent.
        /// </summary>
        public bool Equals(AbilityIsOnCooldownEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Ability, other.Ability)) &&

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId)) &&

                (Object.Equals(this.Cooldown, other.Cooldown));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "AbilityIsOnCooldownEvent, Ability: "+this.Ability+", AbilityTemplateId: "+this.AbilityTemplateId+", Cooldown: "+this.Cooldown;
        }

        #endregion
    }
}
