using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PeriodicRewardActivatedEvent : IEvent, IEquatable<PeriodicRewardActivatedEvent>
    {
        public string PeriodicRewardId { get;   set; }
        public TimeSpan Duration { get;         set; }

        public PeriodicRewardActivatedEvent() { }
        public PeriodicRewardActivatedEvent(string periodicRewardId, TimeSpan duration)
        {
            this.PeriodicRewardId = periodicRewardId;
            this.Duration = duration;
        }

        public override int GetHashCode()
        {
            return (this.PeriodicRewardId == null ? 0 : this.PeriodicRewardId.GetHashCode()) +
                (this.Duration == default(TimeSpan) ? 0 : this.Duration.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PeriodicRewardActivatedEvent);
        }

        /// <summary>
        /// Check equality with another PeriodicRewardActivatedEvent
        /// </summary>
        /// <param name="other">A instance of PeriodicRewardActivatedEvent to compare</param>
        /// <returns>true if all fields of PeriodicRewardActivatedEvent equals</returns>
        public bool Equals(PeriodicRewardActivatedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.PeriodicRewardId, other.PeriodicRewardId)) &&
                (Equals(this.Duration, other.Duration));
        }

        public override string ToString()
        {
            return "PeriodicRewardActivatedEvent" +
                ", PeriodicRewardId: " + this.PeriodicRewardId +
                ", Duration: " + this.Duration;
        }
    }
}
