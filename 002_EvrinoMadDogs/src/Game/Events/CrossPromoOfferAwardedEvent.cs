namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CrossPromoOfferAwardedEvent : IEvent, global::System.IEquatable<CrossPromoOfferAwardedEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string CrossPromoId { get; set; }

        public ItemsWithQuantity Items { get; set; }

        public CrossPromoOfferAwardedEvent() { }

        public CrossPromoOfferAwardedEvent(string crossPromoId, ItemsWithQuantity items)
        {
            this.CrossPromoId = crossPromoId;
            this.Items = items;
        }

        public override int GetHashCode()
        {
            return (this.CrossPromoId == null ? 0 : this.CrossPromoId.GetHashCode()) +
                (this.Items == null ? 0 : this.Items.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as CrossPromoOfferAwardedEvent);
        }

        public bool Equals(CrossPromoOfferAwardedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.CrossPromoId, other.CrossPromoId)&&object.Equals(this.Items, other.Items);
        }

        public override string ToString()
        {
            return "CrossPromoOfferAwardedEvent"+", CrossPromoId: " + this.CrossPromoId+", Items: " + this.Items;
        }
    }
}
