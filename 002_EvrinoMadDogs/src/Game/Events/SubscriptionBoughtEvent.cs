namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SubscriptionBoughtEvent : IEvent, global::System.IEquatable<SubscriptionBoughtEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string InAppPurchaseId { get; set; }

        public string SubscriptionId { get; set; }

        public bool IsTest { get; set; }

        public SubscriptionBoughtEvent() { }

        public SubscriptionBoughtEvent(string inAppPurchaseId, string subscriptionId, bool isTest)
        {
            this.InAppPurchaseId = inAppPurchaseId;
            this.SubscriptionId = subscriptionId;
            this.IsTest = isTest;
        }

        public override int GetHashCode()
        {
            return (this.InAppPurchaseId == null ? 0 : this.InAppPurchaseId.GetHashCode()) +
                (this.SubscriptionId == null ? 0 : this.SubscriptionId.GetHashCode()) +
                (!this.IsTest ? 0 : this.IsTest.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as SubscriptionBoughtEvent);
        }

        public bool Equals(SubscriptionBoughtEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.InAppPurchaseId, other.InAppPurchaseId)&&object.Equals(this.SubscriptionId, other.SubscriptionId)&&object.Equals(this.IsTest, other.IsTest);
        }

        public override string ToString()
        {
            return "SubscriptionBoughtEvent"+", InAppPurchaseId: " + this.InAppPurchaseId+", SubscriptionId: " + this.SubscriptionId+", IsTest: " + this.IsTest;
        }
    }
}
