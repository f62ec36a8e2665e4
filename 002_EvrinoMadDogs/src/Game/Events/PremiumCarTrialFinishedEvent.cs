namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PremiumCarTrialFinishedEvent : IEvent, IEquatable<PremiumCarTrialFinishedEvent> {
        // Properties
        public Int32 CarItemId { get; set; }
        public String TemplateId { get; set; }
        public TimeSpan GameTime { get; set; }
        public TimeSpan TimeUntilEnd { get; set; }
        public String Status { get; set; }
        public String PreviousStatus { get; set; }

        public PremiumCarTrialFinishedEvent() { }

        public PremiumCarTrialFinishedEvent(Int32 carItemId, String templateId, TimeSpan gameTime, TimeSpan timeUntilEnd, String status, String previousStatus) {
            this.CarItemId = carItemId;
            this.TemplateId = templateId;
            this.GameTime = gameTime;
            this.TimeUntilEnd = timeUntilEnd;
            this.Status = status;
            this.PreviousStatus = previousStatus;
        }

        public override Int32 GetHashCode() {
            return (this.CarItemId != default(Int32) ? this.CarItemId.GetHashCode() : 0) + (this.TemplateId != null ? this.TemplateId.GetHashCode() : 0) + (this.GameTime != default(TimeSpan) ? this.GameTime.GetHashCode() : 0) + (this.TimeUntilEnd != default(TimeSpan) ? this.TimeUntilEnd.GetHashCode() : 0) + (this.Status != null ? this.Status.GetHashCode() : 0) + (this.PreviousStatus != null ? this.PreviousStatus.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as PremiumCarTrialFinishedEvent);
        }

        public Boolean Equals(PremiumCarTrialFinishedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.CarItemId, other.CarItemId) && Object.Equals(this.TemplateId, other.TemplateId) && Object.Equals(this.GameTime, other.GameTime) && Object.Equals(this.TimeUntilEnd, other.TimeUntilEnd) && Object.Equals(this.Status, other.Status) && Object.Equals(this.PreviousStatus, other.PreviousStatus);
        }

        public override String ToString() {
            return "PremiumCarTrialFinishedEvent" + ", CarItemId: " + this.CarItemId + ", TemplateId: " + this.TemplateId + ", GameTime: " + this.GameTime + ", TimeUntilEnd: " + this.TimeUntilEnd + ", Status: " + this.Status + ", PreviousStatus: " + this.PreviousStatus;
        }
    }
}
