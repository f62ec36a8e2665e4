namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventKeyRewardCollectedEvent : IEvent, System.IEquatable<GameEventKeyRewardCollectedEvent>
    {
        public string EventId { get; set; }

        public string CurrentStageId { get; set; }

        public string AwardedStageId { get; set; }

        public bool IsCurrentStage { get; set; }

        public bool IsCompletedEvent { get; set; }

        public ItemsWithQuantity Rewards { get; set; }

        public GameEventKeyRewardCollectedEvent()
        {
        }

        public GameEventKeyRewardCollectedEvent(string eventId, string currentStageId, string awardedStageId, bool isCurrentStage, bool isCompletedEvent, ItemsWithQuantity rewards)
        {
            this.EventId = eventId;
            this.CurrentStageId = currentStageId;
            this.AwardedStageId = awardedStageId;
            this.IsCurrentStage = isCurrentStage;
            this.IsCompletedEvent = isCompletedEvent;
            this.Rewards = rewards;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) + (this.CurrentStageId == null ? 0 : this.CurrentStageId.GetHashCode()) + (this.AwardedStageId == null ? 0 : this.AwardedStageId.GetHashCode()) + (this.IsCurrentStage == false ? 0 : this.IsCurrentStage.GetHashCode()) + (this.IsCompletedEvent == false ? 0 : this.IsCompletedEvent.GetHashCode()) + (this.Rewards == null ? 0 : this.Rewards.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventKeyRewardCollectedEvent);
        }

        public bool Equals(GameEventKeyRewardCollectedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.EventId, other.EventId) && object.Equals(this.CurrentStageId, other.CurrentStageId) && object.Equals(this.AwardedStageId, other.AwardedStageId) && object.Equals(this.IsCurrentStage, other.IsCurrentStage) && object.Equals(this.IsCompletedEvent, other.IsCompletedEvent) && object.Equals(this.Rewards, other.Rewards);
        }

        public override string ToString()
        {
            return "GameEventKeyRewardCollectedEvent" + ", EventId: " + this.EventId + ", CurrentStageId: " + this.CurrentStageId + ", AwardedStageId: " + this.AwardedStageId + ", IsCurrentStage: " + this.IsCurrentStage.ToString() + ", IsCompletedEvent: " + this.IsCompletedEvent.ToString() + ", Rewards: " + this.Rewards?.ToString();
        }
    }
}
