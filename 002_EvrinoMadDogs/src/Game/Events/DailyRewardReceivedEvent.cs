using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class DailyRewardReceivedEvent : IEvent, IEquatable<DailyRewardReceivedEvent>
    {
        public string DailyRewardSetId { get;           set; }            
        public int Day { get;                           set; }
        public TimeSpan DailyRewardTime { get;          set; }

        public int NextDay { get;                       set; }
        public TimeSpan NextDailyRewardTime { get;      set; }

        public DateTime FullDate { get;                 set; }

        public DailyRewardReceivedEvent() { }
        public DailyRewardReceivedEvent(string dailyRewardSetId, int day, TimeSpan dailyRewardTime, int nextDay, TimeSpan nextDailyRewardTime, DateTime fullDate)
        {
            this.DailyRewardSetId = dailyRewardSetId;
            this.Day = day;
            this.DailyRewardTime = dailyRewardTime;
            this.NextDay = nextDay;
            this.NextDailyRewardTime = nextDailyRewardTime;
            this.FullDate = fullDate;
        }

        public override int GetHashCode()
        {
            return (this.DailyRewardSetId == null ? 0 : this.DailyRewardSetId.GetHashCode()) +
                this.Day.GetHashCode() +
                (this.DailyRewardTime == default(TimeSpan) ? 0 : this.DailyRewardTime.GetHashCode()) +
                this.NextDay.GetHashCode() +
                (this.NextDailyRewardTime == default(TimeSpan) ? 0 : this.NextDailyRewardTime.GetHashCode()) +
                (this.FullDate == default(DateTime) ? 0 : this.FullDate.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as DailyRewardReceivedEvent);
        }

        /// <summary>
        /// Check equality with another DailyRewardReceivedEvent
        /// </summary>
        /// <param name="other">A instance of DailyRewardReceivedEvent to compare</param>
        /// <returns>true if all fields of DailyRewardReceivedEvent equals</returns>
        public bool Equals(DailyRewardReceivedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.DailyRewardSetId, other.DailyRewardSetId)) &&
                (Equals(this.Day, other.Day)) &&
                (Equals(this.DailyRewardTime, other.DailyRewardTime)) &&
                (Equals(this.NextDay, other.NextDay)) &&
                (Equals(this.NextDailyRewardTime, other.NextDailyRewardTime)) &&
                (Equals(this.FullDate, other.FullDate));
        }

        public override string ToString()
        {
            return "DailyRewardReceivedEvent" +
                ", DailyRewardSetId: " + this.DailyRewardSetId +
                ", Day: " + this.Day +
                ", DailyRewardTime: " + this.DailyRewardTime +
                ", NextDay: " + this.NextDay +
                ", NextDailyRewardTime: " + this.NextDailyRewardTime +
                ", FullDate: " + this.FullDate;
        }
    }
}
