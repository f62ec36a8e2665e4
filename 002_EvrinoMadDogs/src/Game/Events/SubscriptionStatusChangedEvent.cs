namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SubscriptionStatusChangedEvent : IEvent, IEquatable<SubscriptionStatusChangedEvent> {
        // Properties
        public String OldStatus { get; set; }
        public String NewStatus { get; set; }
        public String OldSubscriptionId { get; set; }
        public String NewSubscriptionId { get; set; }

        public SubscriptionStatusChangedEvent() { }

        public SubscriptionStatusChangedEvent(String oldStatus, String newStatus, String oldSubscriptionId, String newSubscriptionId) {
            this.OldStatus = oldStatus;
            this.NewStatus = newStatus;
            this.OldSubscriptionId = oldSubscriptionId;
            this.NewSubscriptionId = newSubscriptionId;
        }

        public override Int32 GetHashCode() {
            return (this.OldStatus != null ? this.OldStatus.GetHashCode() : 0) + (this.NewStatus != null ? this.NewStatus.GetHashCode() : 0) + (this.OldSubscriptionId != null ? this.OldSubscriptionId.GetHashCode() : 0) + (this.NewSubscriptionId != null ? this.NewSubscriptionId.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as SubscriptionStatusChangedEvent);
        }

        public Boolean Equals(SubscriptionStatusChangedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.OldStatus, other.OldStatus) && Object.Equals(this.NewStatus, other.NewStatus) && Object.Equals(this.OldSubscriptionId, other.OldSubscriptionId) && Object.Equals(this.NewSubscriptionId, other.NewSubscriptionId);
        }

        public override String ToString() {
            return "SubscriptionStatusChangedEvent" + ", OldStatus: " + this.OldStatus + ", NewStatus: " + this.NewStatus + ", OldSubscriptionId: " + this.OldSubscriptionId + ", NewSubscriptionId: " + this.NewSubscriptionId;
        }
    }
}
