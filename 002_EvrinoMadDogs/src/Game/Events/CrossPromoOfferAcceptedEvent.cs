namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CrossPromoOfferAcceptedEvent : IEvent, global::System.IEquatable<CrossPromoOfferAcceptedEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string CrossPromoId { get; set; }

        public CrossPromoOfferAcceptedEvent() { }

        public CrossPromoOfferAcceptedEvent(string crossPromoId)
        {
            this.CrossPromoId = crossPromoId;
        }

        public override int GetHashCode()
        {
            return (this.CrossPromoId == null ? 0 : this.CrossPromoId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as CrossPromoOfferAcceptedEvent);
        }

        public bool Equals(CrossPromoOfferAcceptedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.CrossPromoId, other.CrossPromoId);
        }

        public override string ToString()
        {
            return "CrossPromoOfferAcceptedEvent"+", CrossPromoId: " + this.CrossPromoId;
        }
    }
}
