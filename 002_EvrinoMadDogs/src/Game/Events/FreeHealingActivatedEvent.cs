using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class FreeHealingActivatedEvent : IEvent, IEquatable<FreeHealingActivatedEvent>
    {
        public string FirstAidTemplateId { get; set; }
        public int ProcessId { get;            set; }
        public long ProcessStartTime { get;    set; }
        public long ProcessEndTime { get;      set; }
        public long CurrentTime { get;         set; }

        public FreeHealingActivatedEvent() { }
        public FreeHealingActivatedEvent(string firstAidTemplateId, int processId, long processStartTime, long processEndTime, long currentTime)
        {
            this.FirstAidTemplateId = firstAidTemplateId;
            this.ProcessId = processId;
            this.ProcessStartTime = processStartTime;
            this.ProcessEndTime = processEndTime;
            this.CurrentTime = currentTime;
        }

        public override int GetHashCode()
        {
            return (this.FirstAidTemplateId == null ? 0 : this.FirstAidTemplateId.GetHashCode()) +
                this.ProcessId.GetHashCode() +
                this.ProcessStartTime.GetHashCode() +
                this.ProcessEndTime.GetHashCode() +
                this.CurrentTime.GetHashCode();
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as FreeHealingActivatedEvent);
        }

        /// <summary>
        /// Check equality with another FreeHealingActivatedEvent
        /// </summary>
        /// <param name="other">A instance of FreeHealingActivatedEvent to compare</param>
        /// <returns>true if all fields of FreeHealingActivatedEvent equals</returns>
        public bool Equals(FreeHealingActivatedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.FirstAidTemplateId, other.FirstAidTemplateId)) &&
                (Equals(this.ProcessId, other.ProcessId)) &&
                (Equals(this.ProcessStartTime, other.ProcessStartTime)) &&
                (Equals(this.ProcessEndTime, other.ProcessEndTime)) &&
                (Equals(this.CurrentTime, other.CurrentTime));
        }

        public override string ToString()
        {
            return "FreeHealingActivatedEvent" +
                ", FirstAidTemplateId: " + this.FirstAidTemplateId +
                ", ProcessId: " + this.ProcessId +
                ", ProcessStartTime: " + this.ProcessStartTime +
                ", ProcessEndTime: " + this.ProcessEndTime +
                ", CurrentTime: " + this.CurrentTime;
        }
    }
}
