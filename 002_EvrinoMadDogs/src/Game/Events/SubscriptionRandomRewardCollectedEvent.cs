namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class SubscriptionRandomRewardCollectedEvent : IEvent, IEquatable<SubscriptionRandomRewardCollectedEvent> {
        // Properties
        public ItemsWithQuantity Reward { get; set; }
        public TimeSpan GameTime { get; set; }
        public TimeSpan GenerationGameTime { get; set; }
        public TimeSpan NextGenerationGameTime { get; set; }
        public DateTime FullTime { get; set; }
        public DateTime GenerationFullTime { get; set; }
        public DateTime NextGenerationFullTime { get; set; }

        public SubscriptionRandomRewardCollectedEvent() { }

        public SubscriptionRandomRewardCollectedEvent(ItemsWithQuantity reward, TimeSpan gameTime, TimeSpan generationGameTime, TimeSpan nextGenerationGameTime, DateTime fullTime, DateTime generationFullTime, DateTime nextGenerationFullTime) {
            this.Reward = reward;
            this.GameTime = gameTime;
            this.GenerationGameTime = generationGameTime;
            this.NextGenerationGameTime = nextGenerationGameTime;
            this.FullTime = fullTime;
            this.GenerationFullTime = generationFullTime;
            this.NextGenerationFullTime = nextGenerationFullTime;
        }

        public override Int32 GetHashCode() {
            return (this.Reward != null ? this.Reward.GetHashCode() : 0) + (this.GameTime != default(TimeSpan) ? this.GameTime.GetHashCode() : 0) + (this.GenerationGameTime != default(TimeSpan) ? this.GenerationGameTime.GetHashCode() : 0) + (this.NextGenerationGameTime != default(TimeSpan) ? this.NextGenerationGameTime.GetHashCode() : 0) + (this.FullTime != default(DateTime) ? this.FullTime.GetHashCode() : 0) + (this.GenerationFullTime != default(DateTime) ? this.GenerationFullTime.GetHashCode() : 0) + (this.NextGenerationFullTime != default(DateTime) ? this.NextGenerationFullTime.GetHashCode() : 0);
        }

        public override Boolean Equals(Object value) {
            return this.Equals(value as SubscriptionRandomRewardCollectedEvent);
        }

        public Boolean Equals(SubscriptionRandomRewardCollectedEvent other) {
            if (other == null) return false;
            if ((Object)this == (Object)other) return true;
            return Object.Equals(this.Reward, other.Reward) && Object.Equals(this.GameTime, other.GameTime) && Object.Equals(this.GenerationGameTime, other.GenerationGameTime) && Object.Equals(this.NextGenerationGameTime, other.NextGenerationGameTime) && Object.Equals(this.FullTime, other.FullTime) && Object.Equals(this.GenerationFullTime, other.GenerationFullTime) && Object.Equals(this.NextGenerationFullTime, other.NextGenerationFullTime);
        }

        public override String ToString() {
            return "SubscriptionRandomRewardCollectedEvent" + ", Reward: " + (this.Reward != null ? this.Reward.ToString() : "") + ", GameTime: " + this.GameTime + ", GenerationGameTime: " + this.GenerationGameTime + ", NextGenerationGameTime: " + this.NextGenerationGameTime + ", FullTime: " + this.FullTime + ", GenerationFullTime: " + this.GenerationFullTime + ", NextGenerationFullTime: " + this.NextGenerationFullTime;
        }
    }
}
