using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Ability is withdrawed event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class AbilityIsWithdrawedEvent : IEvent, IEquatable<AbilityIsWithdrawedEvent>
    {
        #region Properties

        /// <summary>
        /// Ability that has been withdrawed.
        /// </summary>
        public string AbilityTemplateId { get; set; }

        /// <summary>
        /// Target on which withdraw action has been triggered.
        /// </summary>
        public Game.Components.Tactical.Identity Target { get; set; }

        /// <summary>
        /// Source of the withdraw action.
        /// </summary>
        public Game.Components.Tactical.Identity Source { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AbilityIsWithdrawedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public AbilityIsWithdrawedEvent(string abilityTemplateId, Game.Components.Tactical.Identity target, Game.Components.Tactical.Identity source)
        {

            AbilityTemplateId = abilityTemplateId;
            Target = target;
            Source = source;
        }

        #endregion

        #region IEquatable<AbilityIsWithdrawedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (AbilityTemplateId != null ? AbilityTemplateId.GetHashCode() : 0) + (Target != null ? Target.GetHashCode() : 0) + (Source != null ? Source.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other AbilityIsWithdrawedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as AbilityIsWithdrawedEvent);
        }

        /// <summary>
        /// Checks the other AbilityIsWithdrawedEvent is equivalent.
        /// </summary>
        public bool Equals(AbilityIsWithdrawedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.AbilityTemplateId, other.AbilityTemplateId)) &&

                (Object.Equals(this.Target, other.Target)) &&

                (Object.Equals(this.Source, other.Source));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "AbilityIsWithdrawedEvent, AbilityTemplateId: "+this.AbilityTemplateId+", Target: "+this.Target+", Source: "+this.Source;
        }

        #endregion
    }
}
