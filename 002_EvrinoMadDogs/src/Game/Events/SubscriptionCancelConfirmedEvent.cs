namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SubscriptionCancelConfirmedEvent : IEvent, global::System.IEquatable<SubscriptionCancelConfirmedEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public global::System.TimeSpan GameTime { get; set; }

        public SubscriptionCancelConfirmedEvent() { }

        public SubscriptionCancelConfirmedEvent(global::System.TimeSpan gameTime)
        {
            this.GameTime = gameTime;
        }

        public override int GetHashCode()
        {
            return ((this.GameTime == default(global::System.TimeSpan)) ? 0 : this.GameTime.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as SubscriptionCancelConfirmedEvent);
        }

        public bool Equals(SubscriptionCancelConfirmedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.GameTime, other.GameTime);
        }

        public override string ToString()
        {
            return "SubscriptionCancelConfirmedEvent"+", GameTime: " + this.GameTime;
        }
    }
}
