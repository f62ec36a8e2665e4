using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    /// <summary>
    /// Finishes a drone raid whose time has run out: works its reward out now (the first raid
    /// reward while no raid has been completed yet, otherwise the game data's reward for the
    /// process's location and raid type, each drop rolled on its chance), deletes the raid process,
    /// pays the reward and raises ProcessFinishedEvent and RaidCompletedEvent.
    /// </summary>
    public class CompleteRaidCommand : StrategyCommand
    {
        public int RaidProcessId { get; set; }

        public override RequirementsBlock GetCondition()
        {
            return new RequirementsBlock
            {
                {Check.ProcessIsExists, RaidProcessId, OnCheckFailure.Stop},
                {Check.ProcessTypeIs, RaidProcessId, ProcessType.Raid},
                {Check.ProcessIsFinished, RaidProcessId}
            };
        }

        protected override void Commit(ExecutionContext context)
        {
            var random = context.Random;
            var processesHelper = context.Resolve<ProcessesHelper>();
            var frameComponent = processesHelper.Get(RaidProcessId);
            var processComponent = processesHelper.GetProcess(frameComponent);
            var locationId = (String) processComponent.Parameters[EntityWorldUtils.ProcessParams.LOCATION_ID];
            var raidTypeId = (String) processComponent.Parameters[EntityWorldUtils.ProcessParams.RAID_TYPE_ID];

            var raidReward = Check.RaidsNeverCompletedYet(context)
                ? context.GameData.RaidsSettings.FirstRaidReward
                : context.Resolve<RaidHelper>().GetRaidReward(locationId, raidTypeId);

            // Each drop is rolled on its own chance; a raid with no reward in game data pays nothing.
            var reward = new ItemsWithQuantity();
            foreach (var itemDrop in raidReward?.ItemDrop.ToMagicBag(d => d.DropChance).ChooseFromAll(random) ?? new ItemDrop[0])
                reward.Increment(itemDrop.Item.Id, Math.Abs(random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1)));

            frameComponent.Delete();

            Items.AddReward(reward, context);

            context.Events.Add(new ProcessFinishedEvent(
                processComponent.Id,
                processComponent.Type,
                processComponent.StartTime,
                processComponent.EndTime,
                context.Time.Ticks,
                processComponent.InvolvedItemIds.ToArray()));

            // Tracked: the "RaidsCompleted" tracker counts it, which Check.RaidsNeverCompletedYet reads.
            context.Events.Add(new RaidCompletedEvent(
                locationId,
                raidTypeId,
                processComponent.Id,
                processComponent.StartTime,
                processComponent.EndTime,
                processComponent.EndTime - processComponent.StartTime,
                reward));
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, Raid Process Id: {RaidProcessId}.";
        }
    }
}
