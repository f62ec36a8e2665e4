/*
 * Reassigns the player's daily reward set to whatever DailyRewardHelper finds suitable, or to
 * none. It restarts from day 1 with no pending reward time and emits an event naming the new set
 * and the previous set and day.
 */
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using static System.ServiceProviderExtensions;

namespace Evrino.MadDogs.Game.Commands.Strategy.DailyReward
{
    /// <summary>
    /// Refreshes daily rewards and create new daily reward set if necessary
    /// </summary>
    public class RefreshDailyRewardCommand : StrategyCommand
    {
        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var block = new RequirementsBlock();
            block.Add(Check.CouldRefreshDailyReward, OnCheckFailure.Continue);
            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var playerHelper = context.Resolve<PlayerHelper>();
            var playerComponent = playerHelper.GetPlayer();
            var dailyRewardHelper = context.Resolve<DailyRewardHelper>();
            var oldDailyRewardDay = playerComponent.DailyRewardDay;
            var oldDailyRewardSetId = playerHelper.DailyRewardSetId;
            var newDailyRewardSet = dailyRewardHelper.FindSuitableDailyRewardSet();
            // A null result clears the set id; the event uses "None" in its place.
            playerComponent.DailyRewardSetId = newDailyRewardSet == null ? null : newDailyRewardSet.Id;
            playerComponent.DailyRewardDay = 1;
            // Zero clears the pending time left by the previous set.
            playerComponent.NextDailyRewardTime = 0;
            string newDailyRewardSetId = newDailyRewardSet?.Id ?? "None";
            // This must run before the next line, because that line replaces an empty old id with
            // "None" and would keep this reset to day 0 from happening.
            if(string.IsNullOrEmpty(oldDailyRewardSetId)) oldDailyRewardDay = 0;
            if(string.IsNullOrEmpty(oldDailyRewardSetId)) oldDailyRewardSetId = "None";
            context.Events.Add(new DailyRewardRefreshedEvent(newDailyRewardSetId, oldDailyRewardSetId, oldDailyRewardDay));
        }

        /// <inheritdoc />
        public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}.";
    }
}
