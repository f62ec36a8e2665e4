using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class DailyQuestAwardedEvent : IEvent, IEquatable<DailyQuestAwardedEvent>
    {
        public int RewardId { get;           set; }
        public string Reward { get;          set; }
        public ItemsWithQuantity Rewards { get; set; }

        public DailyQuestAwardedEvent() { }
        public DailyQuestAwardedEvent(int rewardId, string reward, ItemsWithQuantity rewards)
        {
            this.RewardId = rewardId;
            this.Reward = reward;
            this.Rewards = rewards;
        }

        public override int GetHashCode()
        {
            return this.RewardId.GetHashCode() +
                (this.Reward == null ? 0 : this.Reward.GetHashCode()) +
                (this.Rewards == null ? 0 : this.Rewards.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as DailyQuestAwardedEvent);
        }

        /// <summary>
        /// Check equality with another DailyQuestAwardedEvent
        /// </summary>
        /// <param name="other">A instance of DailyQuestAwardedEvent to compare</param>
        /// <returns>true if all fields of DailyQuestAwardedEvent equals</returns>
        public bool Equals(DailyQuestAwardedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.RewardId, other.RewardId)) &&
                (Equals(this.Reward, other.Reward)) &&
                (Equals(this.Rewards, other.Rewards));
        }

        public override string ToString()
        {
            return "DailyQuestAwardedEvent" +
                ", RewardId: " + this.RewardId +
                ", Reward: " + this.Reward +
                ", Rewards: " + this.Rewards;
        }
    }
}
