/*
 * Claims the free or premium reward of one milestone on the active battle pass. GetCondition
 * validates the milestone number and builds checks for unlock state, not-yet-received status and
 * reward presence, plus premium ownership for premium claims. Commit then grants the reward,
 * records the milestone as received and adds an event.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.BattlePass
{
    public class TakeBattlePassRewardCommand : StrategyCommand
    {
        public int Milestone { get; set; }

        public bool IsPremium { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // Values below 1 throw while the condition is being built, before any check runs.
            if (Milestone < 1)
                throw new InvalidOperationException("Milestone parameter is wrong value.");

            var condition = new RequirementsBlock
            {
                {
                    Check.IsMilestoneUnlocked, Milestone, OnCheckFailure.Continue
                },
                {
                    Check.IsNotReceivedMilestoneReward, Milestone, IsPremium, OnCheckFailure.Continue
                },
                {
                    Check.HasMilestoneReward, Milestone, IsPremium, OnCheckFailure.Continue
                }
            };
            // The premium ownership check is added only for premium claims, after the three
            // milestone checks.
            if (IsPremium)
                condition.Add(Check.HasPremiumBattlePass, OnCheckFailure.Continue);

            return condition;
        }

        protected override void Commit(ExecutionContext context)
        {
            var battlePassHelper = context.Resolve <BattlePassHelper>();

            BattlePassComponent battlePass = battlePassHelper.FindActiveBattlePass();

            if (battlePass == null)
                return;

            GameData gameData = context.Resolve <GameData>();

            GameParameters.BattlePass battlePassParams = gameData.GetBattlePass(battlePass.Id);

            // SingleOrDefault throws if more than one milestone has this number and returns null
            // when none does.
            BattlePassMilestone battlePassMilestone =
                battlePassParams.Milestones.SingleOrDefault(m => m.Milestone == Milestone);

            if (battlePassMilestone == null)
                return;

            ItemsWithQuantity rewards;

            // The milestone is added to the received set before rewards are checked for null, so a
            // milestone whose reward converts to null is still marked received, with no items
            // granted and no event.
            if (IsPremium)
            {
                rewards = battlePassMilestone.PremiumReward.ToItems();
                battlePass.ReceivedPremiumMilestones.Add(battlePassMilestone.Milestone);
            }
            else
            {
                rewards = battlePassMilestone.FreeReward.ToItems();
                battlePass.ReceivedFreeMilestones.Add(battlePassMilestone.Milestone);
            }

            if (rewards == null)
                return;

            Items.AddReward(rewards, context, isAdd: true);

            context.Events.Add(new TakeMilestoneRewardEvent(battlePass.Id, battlePassMilestone.Id, Milestone, IsPremium, rewards));
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, {nameof(Milestone)}: {Milestone}, {nameof(IsPremium)}: {IsPremium}";
        }
    }
}
