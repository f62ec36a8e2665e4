/*
 * Wraps a Reward, keeping its Id and Item but scaling both quantity bounds by a multiplier, with
 * value equality on the wrapped reward plus the scaled bounds.
 */
using System;

namespace Evrino.MadDogs.GameParameters
{
    public class BuffedReward
    {
        private readonly Reward reward;
        public int Id => reward.Id;
        public ItemTemplate Item => reward.Item;
        public int QuantityMin { get; }
        public int QuantityMax { get; }

        public BuffedReward(Reward reward, float rewardMultiplier)
        {
            this.reward = reward;
            // Math.Round rounds halves to even: min 5 at multiplier 0.5 gives 2.5, which becomes
            // 2, while 3 gives 1.5, which becomes 2.
            QuantityMin = (int) Math.Round(reward.QuantityMin * rewardMultiplier, 0);
            QuantityMax = (int) Math.Round(reward.QuantityMax * rewardMultiplier, 0);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so a derived instance never equals a BuffedReward.
            if (obj.GetType() != GetType()) return false;
            return Equals((BuffedReward) obj);
        }

        public bool Equals(BuffedReward other)
        {
            // The wrapped rewards are compared through object.Equals, so two null rewards count as
            // equal.
            return Equals(reward, other.reward) && QuantityMin == other.QuantityMin && QuantityMax == other.QuantityMax;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Same three values as Equals, mixed with 397, so equal objects hash alike.
                var hashCode = reward != null ? reward.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ QuantityMin;
                hashCode = (hashCode * 397) ^ QuantityMax;
                return hashCode;
            }
        }
    }
}
