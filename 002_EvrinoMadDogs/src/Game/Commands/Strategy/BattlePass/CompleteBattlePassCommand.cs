/*
 * Finishes the active battle pass. It grants every milestone reward the player has reached but not
 * yet received, marks the pass finished, records a completion event and deletes the pass entity.
 * Whether a milestone is reached comes from comparing the game data milestone list against the
 * pass score. The received-milestone sets on the component keep a milestone from paying out twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.BattlePass
{
    public class CompleteBattlePassCommand : StrategyCommand
    {
        public override RequirementsBlock GetCondition()
        {
            var condition = new RequirementsBlock
            {
                {
                    Check.CanCompleteBattlePass, OnCheckFailure.Stop
                }
            };
            return condition;
        }

        protected override void Commit(ExecutionContext context)
        {
            GameData gameData = context.Resolve <GameData>();
            var battlePassHelper = context.Resolve <BattlePassHelper>();

            BattlePassComponent battlePass = battlePassHelper.FindActiveBattlePass();

            // If there is no active pass or no matching game data, the command ends without
            // changes.
            if (battlePass == null)
                return;

            GameParameters.BattlePass battlePassParams = gameData.FindBattlePass(battlePass.Id);

            if (battlePassParams == null)
                return;

            var rewards = new ItemsWithQuantity();

            // Keeps milestones whose required score is at or below the current score, highest
            // milestone first. Example: with milestones 1, 2 and 3 needing scores 100, 200 and
            // 300, a score of 250 keeps milestones 2 and 1, in that order.
            List<BattlePassMilestone> availibleMilestones =
                    battlePassParams.Milestones
                        .Where(m => m.Score <= battlePass.Score)
                        .OrderByDescending(m => m.Milestone)
                        .ToList();

            foreach (BattlePassMilestone milestone in availibleMilestones)
            {
                // A milestone is marked received even when it has no free reward.
                if (battlePass.ReceivedFreeMilestones.Contains(milestone.Milestone) == false)
                {
                    ItemWithQuantity freeReward = milestone.FreeReward;
                    if (freeReward != null)
                        rewards.Increment(freeReward.Item.Id, freeReward.Quantity);
                    battlePass.ReceivedFreeMilestones.Add(milestone.Milestone);
                }

                // Premium rewards are paid only on premium passes; on a non-premium pass the
                // premium milestones stay unmarked.
                if (battlePass.IsPremium && battlePass.ReceivedPremiumMilestones.Contains(milestone.Milestone) == false)
                {
                    ItemWithQuantity premiumReward = milestone.PremiumReward;
                    if (premiumReward != null)
                        rewards.Increment(premiumReward.Item.Id, premiumReward.Quantity);
                    battlePass.ReceivedPremiumMilestones.Add(milestone.Milestone);
                }
            }

            // All collected rewards are granted in one call; Increment merges quantities of the
            // same item id across milestones.
            Items.AddReward(rewards, context, isAdd: true);

            GameTime time = context.Resolve <GameTime>();

            int battlePassDay = battlePassHelper.GetBattlePassDay(battlePass);
            
            battlePass.Status = BattlePassStatus.Finished;

            // The first list entry is the highest milestone reached, or 0 when none was reached.
            context.Events.Add(new CompletedBattlePassEvent(battlePass.Id,
                                                            battlePassDay,
                                                            battlePass.IsPremium,
                                                            availibleMilestones.FirstOrDefault()?.Milestone ?? 0,
                                                            rewards,
                                                            battlePass.StartTime,
                                                            battlePass.EndTime,
                                                            time.Ticks));

            Entity entity = battlePassHelper.GetEntity(battlePass.Id);

            entity.Delete();
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }
    }
}
