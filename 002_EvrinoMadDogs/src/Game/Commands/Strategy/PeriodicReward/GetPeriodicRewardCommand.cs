/*
 * Lets the player claim a periodic reward by id. GetCondition throws when the id is unset, and
 * otherwise requires the reward to exist and be claimable. Commit looks up the reward data and
 * advances its next reward time through PeriodicRewardHelper. It then grants the reward items and
 * reports how long remains until the reward ends and until it can be claimed again.
 */
using System;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.PeriodicReward
{
    [Serializable]
    public class GetPeriodicRewardCommand : StrategyCommand
    {
        public string PeriodicRewardId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            if (string.IsNullOrEmpty(PeriodicRewardId))
                throw new InvalidOperationException("PeriodicRewardId parameter is not set.");

            var p = new RequirementsBlock();

            p.Add(Check.PeriodicRewardIsExists, PeriodicRewardId, OnCheckFailure.Stop);
            p.Add(Check.CanGetPeriodicReward, PeriodicRewardId, OnCheckFailure.Stop);

            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var reward = context.GameData.GetPeriodicReward(PeriodicRewardId);
            var periodicRewardHelper = context.Resolve<PeriodicRewardHelper>();
            // This runs before the player's PeriodicRewards entry is read below, so that read sees
            // whatever this call updates.
            periodicRewardHelper.SetNextRewardTime(reward);
            var itemsWithQuantities = reward.Reward.ToItems();
            Items.AddReward(itemsWithQuantities, context, null, false, false);
            var playerC = context.Resolve<PlayerHelper>().GetPlayer();
            var rewardInfo = playerC.PeriodicRewards[reward.Id];

            // Both spans are stored ticks minus the current ticks. A stored time already 100 ticks
            // in the past yields a span of -100 ticks.
            context.Events.Add(new Events.PeriodicRewardTakenEvent(
                reward.Id, 
                TimeSpan.FromTicks(rewardInfo.EndTime - context.Time.Ticks),
                TimeSpan.FromTicks(rewardInfo.NextRewardTime - context.Time.Ticks)
            ));
        }

        public override string ToString()
        {
            return base.ToString() + ", Periodic Reward Id: " + PeriodicRewardId;
        }
    }
}
