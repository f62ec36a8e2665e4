using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class DailyRewardRefreshedEvent : IEvent, IEquatable<DailyRewardRefreshedEvent>
    {
        public string NewDailyRewardSetId { get;      set; }
        public string PreviousDailyRewardSetId { get; set; }
        public int PreviousDailyRewardDay { get;      set; }

        public DailyRewardRefreshedEvent() { }
        public DailyRewardRefreshedEvent(string newDailyRewardSetId, string previousDailyRewardSetId, int previousDailyRewardDay)
        {
            this.NewDailyRewardSetId = newDailyRewardSetId;
            this.PreviousDailyRewardSetId = previousDailyRewardSetId;
            this.PreviousDailyRewardDay = previousDailyRewardDay;
        }

        public override int GetHashCode()
        {
            return (this.NewDailyRewardSetId == null ? 0 : this.NewDailyRewardSetId.GetHashCode()) +
                (this.PreviousDailyRewardSetId == null ? 0 : this.PreviousDailyRewardSetId.GetHashCode()) +
                this.PreviousDailyRewardDay.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as DailyRewardRefreshedEvent);
        }

        /// <summary>
        /// Check equality with another DailyRewardRefreshedEvent
        /// </summary>
        /// <param name="other">A instance of DailyRewardRefreshedEvent to compare</param>
        /// <returns>true if all fields of DailyRewardRefreshedEvent equals</returns>
        public bool Equals(DailyRewardRefreshedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.NewDailyRewardSetId, other.NewDailyRewardSetId)) &&
                (Equals(this.PreviousDailyRewardSetId, other.PreviousDailyRewardSetId)) &&
                (Equals(this.PreviousDailyRewardDay, other.PreviousDailyRewardDay));
        }

        public override string ToString()
        {
            return "DailyRewardRefreshedEvent" +
                ", NewDailyRewardSetId: " + this.NewDailyRewardSetId +
                ", PreviousDailyRewardSetId: " + this.PreviousDailyRewardSetId +
                ", PreviousDailyRewardDay: " + this.PreviousDailyRewardDay;
        }
    }
}
