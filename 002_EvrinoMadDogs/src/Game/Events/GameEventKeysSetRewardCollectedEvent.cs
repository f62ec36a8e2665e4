namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventKeysSetRewardCollectedEvent : IEvent, System.IEquatable<GameEventKeysSetRewardCollectedEvent>
    {
        public string EventId { get; set; }

        public string CurrentStageId { get; set; }

        public string NextStageLevelId { get; set; }

        public ItemsWithQuantity Rewards { get; set; }

        public GameEventKeysSetRewardCollectedEvent()
        {
        }

        public GameEventKeysSetRewardCollectedEvent(string eventId, string currentStageId, string nextStageLevelId, ItemsWithQuantity rewards)
        {
            this.EventId = eventId;
            this.CurrentStageId = currentStageId;
            this.NextStageLevelId = nextStageLevelId;
            this.Rewards = rewards;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) + (this.CurrentStageId == null ? 0 : this.CurrentStageId.GetHashCode()) + (this.NextStageLevelId == null ? 0 : this.NextStageLevelId.GetHashCode()) + (this.Rewards == null ? 0 : this.Rewards.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventKeysSetRewardCollectedEvent);
        }

        public bool Equals(GameEventKeysSetRewardCollectedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.EventId, other.EventId) && object.Equals(this.CurrentStageId, other.CurrentStageId) && object.Equals(this.NextStageLevelId, other.NextStageLevelId) && object.Equals(this.Rewards, other.Rewards);
        }

        public override string ToString()
        {
            return "GameEventKeysSetRewardCollectedEvent" + ", EventId: " + this.EventId + ", CurrentStageId: " + this.CurrentStageId + ", NextStageLevelId: " + this.NextStageLevelId + ", Rewards: " + this.Rewards?.ToString();
        }
    }
}
