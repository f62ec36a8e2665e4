namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SubscriptionEndedEvent : IEvent, IEquatable<SubscriptionEndedEvent> {
        // Properties
        public TimeSpan GameTime { get; set; }

        public SubscriptionEndedEvent() { }

        public SubscriptionEndedEvent(TimeSpan gameTime) {
            this.GameTime = gameTime;
        }

        public override Int32 GetHashCode() {
            return (this.GameTime != default(TimeSpan) ? this.GameTime.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as SubscriptionEndedEvent);
        }

        public Boolean Equals(SubscriptionEndedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.GameTime, other.GameTime);
        }

        public override String ToString() {
            return "SubscriptionEndedEvent" + ", GameTime: " + this.GameTime;
        }
    }
}
