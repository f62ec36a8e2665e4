namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardWoundedEvent : IEvent, IEquatable<PlaycardWoundedEvent> {
        // Properties
        public Int32 PlaycardItemId { get; set; }
        public String PlaycardTemplateId { get; set; }
        public Int32 MaxHp { get; set; }
        public Int32 Hp { get; set; }
        public Boolean Penalty { get; set; }
        public Boolean IsDamagePrevented { get; set; }

        public PlaycardWoundedEvent() { }

        public PlaycardWoundedEvent(Int32 playcardItemId, String playcardTemplateId, Int32 maxHp, Int32 hp, Boolean penalty, Boolean isDamagePrevented) {
            this.PlaycardItemId = playcardItemId;
            this.PlaycardTemplateId = playcardTemplateId;
            this.MaxHp = maxHp;
            this.Hp = hp;
            this.Penalty = penalty;
            this.IsDamagePrevented = isDamagePrevented;
        }

        public override Int32 GetHashCode() {
            return (this.PlaycardItemId != default(Int32) ? this.PlaycardItemId.GetHashCode() : 0) + (this.PlaycardTemplateId != null ? this.PlaycardTemplateId.GetHashCode() : 0) + (this.MaxHp != default(Int32) ? this.MaxHp.GetHashCode() : 0) + (this.Hp != default(Int32) ? this.Hp.GetHashCode() : 0) + (this.Penalty != default(Boolean) ? this.Penalty.GetHashCode() : 0) + (this.IsDamagePrevented != default(Boolean) ? this.IsDamagePrevented.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as PlaycardWoundedEvent);
        }

        public Boolean Equals(PlaycardWoundedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.PlaycardItemId, other.PlaycardItemId) && Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && Object.Equals(this.MaxHp, other.MaxHp) && Object.Equals(this.Hp, other.Hp) && Object.Equals(this.Penalty, other.Penalty) && Object.Equals(this.IsDamagePrevented, other.IsDamagePrevented);
        }

        public override String ToString() {
            return "PlaycardWoundedEvent" + ", PlaycardItemId: " + this.PlaycardItemId + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", MaxHp: " + this.MaxHp + ", Hp: " + this.Hp + ", Penalty: " + this.Penalty + ", IsDamagePrevented: " + this.IsDamagePrevented;
        }
    }
}
