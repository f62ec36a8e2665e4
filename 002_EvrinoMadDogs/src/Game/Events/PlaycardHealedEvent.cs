namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardHealedEvent : IEvent, IEquatable<PlaycardHealedEvent> {
        // Properties
        public Int32 PlaycardItemId { get; set; }
        public String PlaycardTemplateId { get; set; }
        public Int32 FirstAidItemId { get; set; }
        public String FirstAidTemplateId { get; set; }

        public PlaycardHealedEvent() { }

        public PlaycardHealedEvent(Int32 playcardItemId, String playcardTemplateId, Int32 firstAidItemId, String firstAidTemplateId) {
            this.PlaycardItemId = playcardItemId;
            this.PlaycardTemplateId = playcardTemplateId;
            this.FirstAidItemId = firstAidItemId;
            this.FirstAidTemplateId = firstAidTemplateId;
        }

        public override Int32 GetHashCode() {
            return (this.PlaycardItemId != default(Int32) ? this.PlaycardItemId.GetHashCode() : 0) + (this.PlaycardTemplateId != null ? this.PlaycardTemplateId.GetHashCode() : 0) + (this.FirstAidItemId != default(Int32) ? this.FirstAidItemId.GetHashCode() : 0) + (this.FirstAidTemplateId != null ? this.FirstAidTemplateId.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as PlaycardHealedEvent);
        }

        public Boolean Equals(PlaycardHealedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.PlaycardItemId, other.PlaycardItemId) && Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && Object.Equals(this.FirstAidItemId, other.FirstAidItemId) && Object.Equals(this.FirstAidTemplateId, other.FirstAidTemplateId);
        }

        public override String ToString() {
            return "PlaycardHealedEvent" + ", PlaycardItemId: " + this.PlaycardItemId + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", FirstAidItemId: " + this.FirstAidItemId + ", FirstAidTemplateId: " + this.FirstAidTemplateId;
        }
    }
}
