namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CarReloadingProcessCanceledEvent : IEvent, IEquatable<CarReloadingProcessCanceledEvent> {
        // Properties
        public String CarTemplateId { get; set; }
        public String ShellTemplateId { get; set; }
        public Int32 ProcessId { get; set; }
        public Int64 Duration { get; set; }
        public Int64 ElapsedTime { get; set; }

        public CarReloadingProcessCanceledEvent() { }

        public CarReloadingProcessCanceledEvent(String carTemplateId, String shellTemplateId, Int32 processId, Int64 duration, Int64 elapsedTime) {
            this.CarTemplateId = carTemplateId;
            this.ShellTemplateId = shellTemplateId;
            this.ProcessId = processId;
            this.Duration = duration;
            this.ElapsedTime = elapsedTime;
        }

        public override Int32 GetHashCode() {
            return (this.CarTemplateId != null ? this.CarTemplateId.GetHashCode() : 0) + (this.ShellTemplateId != null ? this.ShellTemplateId.GetHashCode() : 0) + (this.ProcessId != default(Int32) ? this.ProcessId.GetHashCode() : 0) + (this.Duration != default(Int64) ? this.Duration.GetHashCode() : 0) + (this.ElapsedTime != default(Int64) ? this.ElapsedTime.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as CarReloadingProcessCanceledEvent);
        }

        public Boolean Equals(CarReloadingProcessCanceledEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.CarTemplateId, other.CarTemplateId) && Object.Equals(this.ShellTemplateId, other.ShellTemplateId) && Object.Equals(this.ProcessId, other.ProcessId) && Object.Equals(this.Duration, other.Duration) && Object.Equals(this.ElapsedTime, other.ElapsedTime);
        }

        public override String ToString() {
            return "CarReloadingProcessCanceledEvent" + ", CarTemplateId: " + this.CarTemplateId + ", ShellTemplateId: " + this.ShellTemplateId + ", ProcessId: " + this.ProcessId + ", Duration: " + this.Duration + ", ElapsedTime: " + this.ElapsedTime;
        }
    }
}
