/*
 * Grants the player the item for their current day in the assigned daily reward set and advances
 * to the next day. It schedules the next claim at the set's time of day, stored on the game clock.
 * The event reports both the claimed day and time and the new ones.
 */
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;
using static System.ServiceProviderExtensions;

namespace Evrino.MadDogs.Game.Commands.Strategy.DailyReward
{
    /// <summary>
    /// Gets daily reward.
    /// </summary>
    public class GetDailyRewardCommand : StrategyCommand
    {
        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var block = new RequirementsBlock();
            block.Add(Check.CanGetDailyReward, OnCheckFailure.Continue);
            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var gameTime = context.Resolve<GameTime>();
            var gameData = context.Resolve<GameData>();
            var playerComponent = context.Resolve<PlayerHelper>().GetPlayer();
            DailyRewardSet dailyRewardSet = gameData.GetDailyRewardSet(playerComponent.DailyRewardSetId);
            ItemWithQuantity reward = dailyRewardSet.Rewards
                .FirstOrDefault(r => r.Day == playerComponent.DailyRewardDay)?.Reward;
            // A day with no entry in the set grants nothing, yet the day still advances below.
            if(reward != null)
                Items.AddReward(reward.ToItems(), context, null, false, false);

            // The old values are kept before they are changed so the event can report them.
            int receivedDay = playerComponent.DailyRewardDay;
            long receivedNextDailyRewardTime = playerComponent.NextDailyRewardTime;
            playerComponent.DailyRewardDay++;
            // The player's current time is the creation date plus the elapsed game time.
            DateTime now = playerComponent.CreationDate + gameTime.Span;

            // Set next reward time.
            DateTime nextRewardTime = now.Date + dailyRewardSet.TimeOfDay;
            // Rolls forward until the time is not earlier than now: at 15:00 with TimeOfDay 09:00,
            // today's 09:00 is already past, so tomorrow 09:00 is used; with 18:00, today's time
            // is kept.
            while(nextRewardTime < now)
            {
                nextRewardTime = nextRewardTime.AddDays(1);
            }

            // The wait (18 hours in the first example) is added to the game tick count, so the
            // next claim time is measured on the game clock.
            playerComponent.NextDailyRewardTime = gameTime.Ticks + (nextRewardTime - now).Ticks;

            context.Events.Add(new DailyRewardReceivedEvent(dailyRewardSet.Id, receivedDay,
                TimeSpan.FromTicks(receivedNextDailyRewardTime), playerComponent.DailyRewardDay,
                TimeSpan.FromTicks(playerComponent.NextDailyRewardTime), now));
        }

        /// <inheritdoc />
        public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}.";
    }
}
