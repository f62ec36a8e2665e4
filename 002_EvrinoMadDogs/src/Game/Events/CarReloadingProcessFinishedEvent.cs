namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CarReloadingProcessFinishedEvent : IEvent, IEquatable<CarReloadingProcessFinishedEvent> {
        // Properties
        public String CarTemplateId { get; set; }
        public String ShellTemplateId { get; set; }
        public Int32 ShellCount { get; set; }
        public Int32 ProcessId { get; set; }
        public Int64 ProcessStartTime { get; set; }
        public Int64 ProcessEndTime { get; set; }
        public Int64 CurrentTime { get; set; }

        public CarReloadingProcessFinishedEvent() { }

        public CarReloadingProcessFinishedEvent(String carTemplateId, String shellTemplateId, Int32 shellCount, Int32 processId, Int64 processStartTime, Int64 processEndTime, Int64 currentTime) {
            this.CarTemplateId = carTemplateId;
            this.ShellTemplateId = shellTemplateId;
            this.ShellCount = shellCount;
            this.ProcessId = processId;
            this.ProcessStartTime = processStartTime;
            this.ProcessEndTime = processEndTime;
            this.CurrentTime = currentTime;
        }

        public override Int32 GetHashCode() {
            return (this.CarTemplateId != null ? this.CarTemplateId.GetHashCode() : 0) + (this.ShellTemplateId != null ? this.ShellTemplateId.GetHashCode() : 0) + (this.ShellCount != default(Int32) ? this.ShellCount.GetHashCode() : 0) + (this.ProcessId != default(Int32) ? this.ProcessId.GetHashCode() : 0) + (this.ProcessStartTime != default(Int64) ? this.ProcessStartTime.GetHashCode() : 0) + (this.ProcessEndTime != default(Int64) ? this.ProcessEndTime.GetHashCode() : 0) + (this.CurrentTime != default(Int64) ? this.CurrentTime.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as CarReloadingProcessFinishedEvent);
        }

        public Boolean Equals(CarReloadingProcessFinishedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.CarTemplateId, other.CarTemplateId) && Object.Equals(this.ShellTemplateId, other.ShellTemplateId) && Object.Equals(this.ShellCount, other.ShellCount) && Object.Equals(this.ProcessId, other.ProcessId) && Object.Equals(this.ProcessStartTime, other.ProcessStartTime) && Object.Equals(this.ProcessEndTime, other.ProcessEndTime) && Object.Equals(this.CurrentTime, other.CurrentTime);
        }

        public override String ToString() {
            return "CarReloadingProcessFinishedEvent" + ", CarTemplateId: " + this.CarTemplateId + ", ShellTemplateId: " + this.ShellTemplateId + ", ShellCount: " + this.ShellCount + ", ProcessId: " + this.ProcessId + ", ProcessStartTime: " + this.ProcessStartTime + ", ProcessEndTime: " + this.ProcessEndTime + ", CurrentTime: " + this.CurrentTime;
        }
    }
}
