using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PremiumCarRentFinishedEvent : IEvent, IEquatable<PremiumCarRentFinishedEvent>
    {
        public int    CarItemId { get;           set; }
        public string TemplateId { get;          set; }
        public TimeSpan GameTime { get;          set; }
        public TimeSpan TimeUntilEnd { get;      set; }
        public string Status { get;              set; }
        public string PreviousStatus { get;      set; }

        public PremiumCarRentFinishedEvent() { }
        public PremiumCarRentFinishedEvent(int carItemId, string templateId, TimeSpan gameTime, TimeSpan timeUntilEnd, string status, string previousStatus)
        {
            this.CarItemId = carItemId;
            this.TemplateId = templateId;
            this.GameTime = gameTime;
            this.TimeUntilEnd = timeUntilEnd;
            this.Status = status;
            this.PreviousStatus = previousStatus;
        }

        public override int GetHashCode()
        {
            return this.CarItemId.GetHashCode() +
                (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode()) +
                (this.GameTime == default(TimeSpan) ? 0 : this.GameTime.GetHashCode()) +
                (this.TimeUntilEnd == default(TimeSpan) ? 0 : this.TimeUntilEnd.GetHashCode()) +
                (this.Status == null ? 0 : this.Status.GetHashCode()) +
                (this.PreviousStatus == null ? 0 : this.PreviousStatus.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PremiumCarRentFinishedEvent);
        }

        /// <summary>
        /// Check equality with another PremiumCarRentFinishedEvent
        /// </summary>
        /// <param name="other">A instance of PremiumCarRentFinishedEvent to compare</param>
        /// <returns>true if all fields of PremiumCarRentFinishedEvent equals</returns>
        public bool Equals(PremiumCarRentFinishedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.CarItemId, other.CarItemId)) &&
                (Equals(this.TemplateId, other.TemplateId)) &&
                (Equals(this.GameTime, other.GameTime)) &&
                (Equals(this.TimeUntilEnd, other.TimeUntilEnd)) &&
                (Equals(this.Status, other.Status)) &&
                (Equals(this.PreviousStatus, other.PreviousStatus));
        }

        public override string ToString()
        {
            return "PremiumCarRentFinishedEvent" +
                ", CarItemId: " + this.CarItemId +
                ", TemplateId: " + this.TemplateId +
                ", GameTime: " + this.GameTime +
                ", TimeUntilEnd: " + this.TimeUntilEnd +
                ", Status: " + this.Status +
                ", PreviousStatus: " + this.PreviousStatus;
        }
    }
}
