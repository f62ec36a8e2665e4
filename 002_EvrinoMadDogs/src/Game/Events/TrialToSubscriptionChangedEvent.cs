using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TrialToSubscriptionChangedEvent : IEvent, IEquatable<TrialToSubscriptionChangedEvent>
    {
        public bool IsFullAccess { get; set; }

        public TrialToSubscriptionChangedEvent() { }
        public TrialToSubscriptionChangedEvent(bool isFullAccess)
        {
            this.IsFullAccess = isFullAccess;
        }

        public override int GetHashCode()
        {
            return this.IsFullAccess.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as TrialToSubscriptionChangedEvent);
        }

        /// <summary>
        /// Check equality with another TrialToSubscriptionChangedEvent
        /// </summary>
        /// <param name="other">A instance of TrialToSubscriptionChangedEvent to compare</param>
        /// <returns>true if all fields of TrialToSubscriptionChangedEvent equals</returns>
        public bool Equals(TrialToSubscriptionChangedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.IsFullAccess, other.IsFullAccess));
        }

        public override string ToString()
        {
            return "TrialToSubscriptionChangedEvent" +
                ", IsFullAccess: " + this.IsFullAccess;
        }
    }
}
