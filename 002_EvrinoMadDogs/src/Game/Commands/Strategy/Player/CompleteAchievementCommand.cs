/*
 * Marks an achievement as complete for the player, grants its reward and reports its counter.
 * GetCondition requires a non-null AchievementId and an achievement that is both incomplete and
 * completable. Commit stores the completion time, turns the reward into items using the context's
 * random source and emits an event.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Commands.Strategy.Player
{
    /// <summary>
    /// Command to complete achievement and get its reward.
    /// </summary>
    public sealed class CompleteAchievementCommand : StrategyCommand
    {
        /// <summary>
        /// Id of achievement to complete.
        /// </summary>
        [UsedImplicitly]
        public String AchievementId { get; set; }

        public override RequirementsBlock GetCondition()
        {
            if (AchievementId == null) throw new InvalidOperationException("AchievementId parameter is not set.");

            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            requirements.Add(Check.IsAchievementNotComplete, AchievementId, OnCheckFailure.Continue);
            requirements.Add(Check.IsAchievementCanBeCompleted, AchievementId, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther

            return requirements;
        }

        protected override void Commit(ExecutionContext context)
        {
            var random = context.Random;

            var player = context.Resolve<PlayerHelper>();

            var playerComponent = player.GetPlayer();
            var achievementTemplate = context.GameData.GetAchievement(AchievementId);

            // The date comes from DateTime.UtcNow, not from context.Time; assigning through the
            // indexer overwrites any entry already stored for this id.
            playerComponent.AchievementCompletionDates[AchievementId] = DateTime.UtcNow;

            var buffs = context.Resolve<BuffHelper>();
            // The reward is resolved through BuffHelper from the achievement template, and ToItems
            // receives context.Random, so any random part of the reward uses that source.
            var rewards = buffs.GetAchievementReward(achievementTemplate);

            // Get items from achievement reward
            Items.AddReward(rewards.ToItems(random), context);

            // The counter value is cast to Int32 for the event and sent next to the achievement's
            // CountToComplete.
            context.Events.Add(new AchievementCompleteEvent(achievementTemplate.Id, (Int32)player.GetAchievementCounterValue(achievementTemplate.Id), achievementTemplate.CountToComplete));
        }

        public override String ToString()
        {
            return RemoveCommandSuffix(GetType().Name) + ".";
        }
    }
}
