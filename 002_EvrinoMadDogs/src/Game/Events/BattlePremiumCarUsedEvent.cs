namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class BattlePremiumCarUsedEvent : IEvent, IEquatable<BattlePremiumCarUsedEvent>, ITrackedEvent {
        // Properties
        public Boolean IsVictory { get; set; }
        public Boolean IsMultiplayerMatch { get; set; }
        public String TemplateId { get; set; }
        public Int32 Kills { get; set; }
        public Int32 UseCount { get; set; }
        public Int32 RealMoneySpent { get; set; }

        public BattlePremiumCarUsedEvent() { }

        public BattlePremiumCarUsedEvent(Boolean isVictory, Boolean isMultiplayerMatch, String templateId, Int32 kills, Int32 useCount, Int32 realMoneySpent) {
            this.IsVictory = isVictory;
            this.IsMultiplayerMatch = isMultiplayerMatch;
            this.TemplateId = templateId;
            this.Kills = kills;
            this.UseCount = useCount;
            this.RealMoneySpent = realMoneySpent;
        }

        public override Int32 GetHashCode() {
            return (this.IsVictory != default(Boolean) ? this.IsVictory.GetHashCode() : 0) + (this.IsMultiplayerMatch != default(Boolean) ? this.IsMultiplayerMatch.GetHashCode() : 0) + (this.TemplateId != null ? this.TemplateId.GetHashCode() : 0) + (this.Kills != default(Int32) ? this.Kills.GetHashCode() : 0) + (this.UseCount != default(Int32) ? this.UseCount.GetHashCode() : 0) + (this.RealMoneySpent != default(Int32) ? this.RealMoneySpent.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as BattlePremiumCarUsedEvent);
        }

        public Boolean Equals(BattlePremiumCarUsedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.IsVictory, other.IsVictory) && Object.Equals(this.IsMultiplayerMatch, other.IsMultiplayerMatch) && Object.Equals(this.TemplateId, other.TemplateId) && Object.Equals(this.Kills, other.Kills) && Object.Equals(this.UseCount, other.UseCount) && Object.Equals(this.RealMoneySpent, other.RealMoneySpent);
        }

        public override String ToString() {
            return "BattlePremiumCarUsedEvent" + ", IsVictory: " + this.IsVictory + ", IsMultiplayerMatch: " + this.IsMultiplayerMatch + ", TemplateId: " + this.TemplateId + ", Kills: " + this.Kills + ", UseCount: " + this.UseCount + ", RealMoneySpent: " + this.RealMoneySpent;
        }
    }
}
