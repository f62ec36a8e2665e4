/*
 * Rotates the quests of the active battle pass. Completed quests are scored first. Then expired
 * daily quests and an awarded global quest are dropped, and new global and daily quests are added
 * before the quest tracker is reset. This order matters because both drop filters depend on the
 * awarded flag that scoring sets.
 */
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.BattlePass
{
    public class RefreshBattlePassQuestsCommand : StrategyCommand
    {
        public override RequirementsBlock GetCondition()
        {
            var condition = new RequirementsBlock
            {
                { Check.CouldRefreshBattlePassQuests, OnCheckFailure.Stop}
            };
            return condition;
        }

        protected override void Commit(ExecutionContext context)
        {
            var battlePassHelper = context.Resolve <BattlePassHelper>();

            BattlePassComponent battlePass = battlePassHelper.FindActiveBattlePass();

            if (battlePass == null)
                return;

            // Scoring first sets IsAwarded on completed quests, which lets the clearing steps
            // below remove them; completed quests that stay unawarded are kept by both filters.
            RewardCompletedQuests(battlePass, context);

            int battlePassDay = battlePassHelper.GetBattlePassDay(battlePass);

            ClearOldDailyQuests(battlePass, battlePassDay, context);
            
            ClearOldGlobalQuest(battlePass, context);

            battlePassHelper.AddGlobalQuest(battlePass, context);

            battlePassHelper.AddDailyQuests(battlePass, battlePassDay, context);

            battlePassHelper.ResetQuestsTracker();
        }

        private static void RewardCompletedQuests(BattlePassComponent battlePass, ExecutionContext context)
        {
            foreach (BattlePassQuestInfo quest in battlePass.Quests)
            {
                // Only completed quests that are not yet awarded add score. A quest whose template
                // is missing from game data stays unawarded, so the next refresh tries it again.
                if (quest.IsCompleted == false || quest.IsAwarded)
                    continue;
                BattlePassQuest questParams = context.GameData.FindBattlePassQuest(quest.TemplateId);
                if (questParams == null)
                {
                    continue;
                }
                // Example: a pass at score 40 that completes a quest worth 15 moves to 55, and the
                // event carries both 15 and 55.
                battlePass.Score += questParams.ScoreReward;
                quest.IsAwarded = true;
                context.Events.Add(new CompletedBattlePassQuestEvent(quest.Id, quest.TemplateId, quest.Type,
                                                          questParams.ScoreReward, battlePass.Score));
            }
        }

        private static void ClearOldDailyQuests(BattlePassComponent battlePass, int battlePassDay, ExecutionContext context)
        {
            GameTime time = context.Resolve <GameTime>();
            // Selects non-global quests from earlier pass days that are either incomplete or
            // already awarded. On day 3, an unfinished day-2 quest and an awarded day-2 quest are
            // both dropped, while day-3 quests stay. The array snapshot lets the loop remove items
            // from the list it was built from.
            BattlePassQuestInfo[] oldDailyQuests = battlePass.Quests
                .Where(q => q.Type != BattlePassQuestType.Global && q.Day < battlePassDay && (!q.IsCompleted || q.IsAwarded))
                .ToArray();

            foreach (BattlePassQuestInfo quest in oldDailyQuests)
            {
                battlePass.Quests.Remove(quest);
                context.Events.Add(new DroppedBattlePassQuestEvent(quest.Id, quest.TemplateId, battlePass.Id,
                                                                   quest.Type, quest.CountToComplete, quest.CurrentCount,
                                                                   quest.EndTime, time.Ticks));
            }
        }

        private static void ClearOldGlobalQuest(BattlePassComponent battlePass, ExecutionContext context)
        {
            BattlePassQuestInfo globalQuest =
                battlePass.Quests.FirstOrDefault(q => q.Type == BattlePassQuestType.Global);

            if (globalQuest == null)
                return;

            // An unawarded global quest stays in place whether or not it is complete; an awarded
            // one is removed and its id is added to CompletedGlobalQuestIds.
            if (!globalQuest.IsAwarded)
                return;

            GameTime time = context.Resolve <GameTime>();

            battlePass.Quests.Remove(globalQuest);
            battlePass.CompletedGlobalQuestIds.Add(globalQuest.Id);
            context.Events.Add(new DroppedBattlePassQuestEvent(globalQuest.Id, globalQuest.TemplateId, battlePass.Id,
                                                               globalQuest.Type, globalQuest.CountToComplete, globalQuest.CurrentCount,
                                                               globalQuest.EndTime, time.Ticks));
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }
    }
}
