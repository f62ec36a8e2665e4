namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlayerJoinedCrossPromoEvent : IEvent, global::System.IEquatable<PlayerJoinedCrossPromoEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string ExternalAccountId { get; set; }

        public string CrossPromoId { get; set; }

        public string FullQueryString { get; set; }

        public PlayerJoinedCrossPromoEvent() { }

        public PlayerJoinedCrossPromoEvent(string externalAccountId, string crossPromoId, string fullQueryString)
        {
            this.ExternalAccountId = externalAccountId;
            this.CrossPromoId = crossPromoId;
            this.FullQueryString = fullQueryString;
        }

        public override int GetHashCode()
        {
            return (this.ExternalAccountId == null ? 0 : this.ExternalAccountId.GetHashCode()) +
                (this.CrossPromoId == null ? 0 : this.CrossPromoId.GetHashCode()) +
                (this.FullQueryString == null ? 0 : this.FullQueryString.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PlayerJoinedCrossPromoEvent);
        }

        public bool Equals(PlayerJoinedCrossPromoEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.ExternalAccountId, other.ExternalAccountId)&&object.Equals(this.CrossPromoId, other.CrossPromoId)&&object.Equals(this.FullQueryString, other.FullQueryString);
        }

        public override string ToString()
        {
            return "PlayerJoinedCrossPromoEvent"+", ExternalAccountId: " + this.ExternalAccountId+", CrossPromoId: " + this.CrossPromoId+", FullQueryString: " + this.FullQueryString;
        }
    }
}
