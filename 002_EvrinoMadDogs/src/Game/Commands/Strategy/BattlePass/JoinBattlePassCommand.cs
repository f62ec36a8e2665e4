/*
 * Activates the upcoming battle pass. It finds the next pass, replaces its quest list with a new
 * global quest plus the daily quests for the current pass day, and resets the quest tracker. It
 * then sets premium from the player's subscription and marks the pass active before adding a join
 * event.
 */
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.BattlePass
{
    public class JoinBattlePassCommand : StrategyCommand
    {
        public override RequirementsBlock GetCondition()
        {
            var condition = new RequirementsBlock
            {
                {
                    Check.CanJoinToBattlePass, OnCheckFailure.Stop
                }
            };
            return condition;
        }

        protected override void Commit(ExecutionContext context)
        {
            var battlePassHelper = context.Resolve <BattlePassHelper>();

            BattlePassComponent battlePass = battlePassHelper.FindNextBattlePass();

            // If there is no upcoming pass or no matching game data, nothing changes.
            if (battlePass == null)
                return;

            GameData gameData = context.Resolve <GameData>();

            GameParameters.BattlePass battlePassParams = gameData.FindBattlePass(battlePass.Id);

            if (battlePassParams == null)
                return;

            int battlePassDay = battlePassHelper.GetBattlePassDay(battlePass);

            // Any quests already on the component are discarded; the new list starts empty, with
            // capacity for four entries.
            battlePass.Quests = new System.Collections.Generic.List <BattlePassQuestInfo>(4);

            battlePassHelper.AddGlobalQuest(battlePass, context);

            battlePassHelper.AddDailyQuests(battlePass, battlePassDay, context);

            battlePassHelper.ResetQuestsTracker();

            var playerHelper = context.Resolve <PlayerHelper>();
            // Premium status is set from the subscription state at the moment of joining.
            battlePass.IsPremium = playerHelper.HasSubscription;
            
            battlePass.Status = BattlePassStatus.Active;

            context.Events.Add(new JoinedBattlePassEvent(battlePass.Id,
                                                         battlePassDay,
                                                         battlePass.StartTime,
                                                         battlePass.EndTime,
                                                         context.Time.Ticks));
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }
    }
}
