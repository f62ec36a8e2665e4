using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PeriodicRewardTakenEvent : IEvent, IEquatable<PeriodicRewardTakenEvent>
    {
        public string PeriodicRewardId { get;      set; }
        public TimeSpan ToEnd { get;               set; }
        public TimeSpan ToNextRewardTime { get;    set; }

        public PeriodicRewardTakenEvent() { }
        public PeriodicRewardTakenEvent(string periodicRewardId, TimeSpan toEnd, TimeSpan toNextRewardTime)
        {
            this.PeriodicRewardId = periodicRewardId;
            this.ToEnd = toEnd;
            this.ToNextRewardTime = toNextRewardTime;
        }

        public override int GetHashCode()
        {
            return (this.PeriodicRewardId == null ? 0 : this.PeriodicRewardId.GetHashCode()) +
                (this.ToEnd == default(TimeSpan) ? 0 : this.ToEnd.GetHashCode()) +
                (this.ToNextRewardTime == default(TimeSpan) ? 0 : this.ToNextRewardTime.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PeriodicRewardTakenEvent);
        }

        /// <summary>
        /// Check equality with another PeriodicRewardTakenEvent
        /// </summary>
        /// <param name="other">A instance of PeriodicRewardTakenEvent to compare</param>
        /// <returns>true if all fields of PeriodicRewardTakenEvent equals</returns>
        public bool Equals(PeriodicRewardTakenEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.PeriodicRewardId, other.PeriodicRewardId)) &&
                (Equals(this.ToEnd, other.ToEnd)) &&
                (Equals(this.ToNextRewardTime, other.ToNextRewardTime));
        }

        public override string ToString()
        {
            return "PeriodicRewardTakenEvent" +
                ", PeriodicRewardId: " + this.PeriodicRewardId +
                ", ToEnd: " + this.ToEnd +
                ", ToNextRewardTime: " + this.ToNextRewardTime;
        }
    }
}
