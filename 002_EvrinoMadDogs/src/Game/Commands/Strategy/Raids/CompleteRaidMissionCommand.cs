/*
 * Finishes a started raid mission of the given tier. It frees the items held by the mission's
 * process, deletes that process and removes the started marker. It then pulls the mission's timer
 * no later than now plus the cooldown, and grants the money reward together with up to
 * RewardChestCount random chest drops. GetCondition validates the chest count and registers the
 * started and complete checks. Commit raises one event for each chest drop, then events for
 * mission completion and for the process finishing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    /// <summary>
    /// Completes the raid mission.
    /// </summary>
    public sealed class CompleteRaidMissionCommand : StrategyCommand
    {
        public CompleteRaidMissionCommand() : base() { }

        #region Properties
        public RaidMissionTier Tier { get; set; }

        /// <summary>
        /// Number of extra chest draws, from 0 to 2.
        /// </summary>
        public Int32 RewardChestCount { get; set; }
        #endregion

        public override RequirementsBlock GetCondition()
        {
            // Any value outside 0 to 2, such as -1 or 3, throws here instead of building the
            // requirements.
            if (RewardChestCount < 0 || RewardChestCount > 2)
                throw new InvalidOperationException($"{nameof(RewardChestCount)} parameter is not set.");

            return new RequirementsBlock()
                .Add(Check.RaidMissionIsStarted,  Tier, OnCheckFailure.Stop)
                .Add(Check.RaidMissionIsComplete, Tier, OnCheckFailure.Continue);
        }

        protected override void Commit(ExecutionContext context)
        {
            GameRandom random  = context.Random;

            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();
            ProcessesHelper    processesHelper    = context.Resolve<ProcessesHelper>();

            Artemis.Entity           entity  = raidMissionsHelper.Get(Tier);
            RaidMissionComponent     mission = raidMissionsHelper.GetRaidMission(entity);
            TimerComponent timer   = raidMissionsHelper.GetExpiration(entity);

            // A null ProcessId becomes 0 before the lookup.
            Artemis.Entity           processEntity = processesHelper.Get(mission.ProcessId.GetValueOrDefault());
            ProcessComponent process       = processesHelper.GetProcess(processEntity);
            TimeSpan         cooldown      = raidMissionsHelper.GetRaidMissionCooldown(mission.Tier, mission.CarItemId);

            // Each item the process used is set back to Occupation.None before the process entity
            // is deleted.
            foreach (Int32 itemId in process.InvolvedItemIds)
                Items.ChangeInstanceOccupation(itemId, Occupation.None, context);

            mission.ProcessId = null;
            processEntity.Delete();

            entity.RemoveComponent<StartedComponent>();

            // Math.Min means the timer can only move earlier. For example, an expiry at tick 500
            // with now at 100 and a cooldown of 200 becomes 300.
            timer.Ticks = Math.Min(timer.Ticks, (context.Time.Span + cooldown).Ticks);

            MagicBag<ItemDrop> itemChestDropTable = new MagicBag<ItemDrop>(20);

            // Each additional-reward drop is added to the table with its DropChance.
            foreach (ItemDrop itemDrop in context.GameData.RaidMissionSettings.AdditionalReward)
                itemChestDropTable.Add(itemDrop, itemDrop.DropChance);

            ItemsWithQuantity reward = new ItemsWithQuantity();

            reward.Add("Money", mission.MoneyReward);

            // The loop draws RewardChestCount times but stops early if the table has no entries.
            for (Int32 chestIndex = 0; chestIndex < RewardChestCount && itemChestDropTable.Count > 0; chestIndex++ )
            {
                ItemDrop itemDrop = itemChestDropTable.Choose(random);
                Int32    quantity = random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1);

                reward.Add(itemDrop.Item.Id, quantity);

                context.Events.Add(new RaidAdditionalRewardReceivedEvent(mission.Tier, itemDrop.Item.Id, quantity));
            }

            // Money and all chest items are granted in one AddReward call after every draw has
            // finished.
            Items.AddReward(reward, context);

            context.Events.Add(new RaidMissionCompleteEvent(mission.Tier, mission.TemplateId));
            // The duration reported is the process's EndTime minus its StartTime.
            context.Events.Add(new RaidProcessFinishedEvent(mission.Tier, process.Id, process.EndTime - process.StartTime, reward));
            context.Events.Add(new ProcessFinishedEvent(process.Id, process.Type, process.StartTime, process.EndTime, context.Time.Ticks, process.InvolvedItemIds.ToArray()));
        }

        public override String ToString() => $"{RemoveCommandSuffix(GetType().Name)}, {nameof(Tier)}: {Tier}.";
    }
}
