/*
 * Starts a timed raid at a location, spending one "DroneCharge". While no raid has been completed,
 * Commit uses a configured first-raid reward. Otherwise it draws a weighted random raid type and
 * uses the location's reward for it. The duration, scaled by the player's subscription multiplier,
 * sets the end of a new raid process entity; the charge is then subtracted and two started events
 * are emitted. Raid types are drawn in rounds through per-type counters on the player, which
 * GenerateNextRaidType clears when no type qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using JetBrains.Annotations;
// ReSharper disable ArgumentsStyleAnonymousFunction
// ReSharper disable ArgumentsStyleLiteral
// ReSharper disable ArgumentsStyleNamedExpression
// ReSharper disable ArgumentsStyleOther
// ReSharper disable ArgumentsStyleStringLiteral

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    public class StartRaidCommand : StrategyCommand
    {
        /// <summary>
        /// Number of passes GenerateNextRaidType makes before falling back to a uniform choice.
        /// </summary>
        private const Int32 MaxTriesNumberForRaidTypeGeneration = 2;

        [UsedImplicitly]
        public string LocationId { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            requirements.Add(Check.LocationIsExists, LocationId, OnCheckFailure.Continue);
            requirements.Add(Check.HaveRaids, OnCheckFailure.Continue);
            requirements.Add(Check.RaidRequiredGangIsAvailable, LocationId, OnCheckFailure.Continue);
            requirements.Add(Check.HasEnoughItems, "DroneCharge", 1, OnCheckFailure.Continue);
            requirements.Add(Check.RaidLimitNotExceeded, LocationId, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther

            return requirements;
        }

        protected override void Commit(ExecutionContext context)
        {
            var gameData = context.Resolve<GameData>();

            var firstRaidReward = (RaidReward)null;
            // While no raid has been completed, the configured first reward is used; its
            // RaidTypeRestriction, when set, replaces the random type.
            if (Check.RaidsNeverCompletedYet(context))
            {
                firstRaidReward = gameData.RaidsSettings.FirstRaidReward;
            }

            // If the first reward has no RaidTypeRestriction, a type is still generated, but the
            // reward stays the first-raid reward.
            var raidType = firstRaidReward?.RaidTypeRestriction ?? GenerateNextRaidType(context);
            var reward = firstRaidReward ?? context.Resolve<RaidHelper>().GetRaidReward(LocationId, raidType.Id);
            var startTime = context.Time.Ticks;
            // With no reward the raid lasts one second.
            var timeToComplete = reward?.TimeToComplete.Ticks ?? TimeSpan.FromSeconds(1).Ticks;

            var player = context.Resolve<PlayerHelper>();
            var sub = player.HasSubscription ? context.GameData.FindSubscription(player.SubscriptionId) : null;

            // Apply subscription multiplier (in double: a float product loses ticks, an hour gives 2048 less)
            timeToComplete = (long)Math.Round(timeToComplete * (double)(sub?.RaidTimeMultiplier ?? 1));

            // Example: with a multiplier of 0.5, a 2-hour raid (72,000,000,000 ticks) ends
            // 36,000,000,000 ticks after startTime.
            var endTime = startTime + timeToComplete;

            var processHelper = context.Resolve<ProcessesHelper>();
            var processId = processHelper.GetNextProcessId();

            var entity = EntityWorldUtils.CreateRaidProcess(context.GameWorld.World, processId, LocationId, raidType.Id, startTime, endTime);

            var processComponent = processHelper.GetProcess(entity);

            // Counted after the new entity is created, so the new raid is included whenever it
            // already reports started and unfinished at context.Time.
            var raidsInProgressCount = processHelper.List()
                                                   .Select(id => processHelper.GetProcess(id))
                                                   .Count(process => process.Type == ProcessType.Raid && !process.IsFinished(context.Time) && process.IsStarted(context.Time));

            // Subtract "DroneCharge"
            Items.SubtractItem("DroneCharge", 1, context);

            context.Events.Add(new ProcessStartedEvent(processComponent.Id, processComponent.Type, processComponent.StartTime, processComponent.EndTime, processComponent.InvolvedItemIds.ToArray()));
            context.Events.Add(new RaidStartedEvent(LocationId, raidType.Id, processComponent.Id, processComponent.StartTime, processComponent.EndTime, (endTime - startTime), raidsInProgressCount));
        }

        public override String ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, Location Id: {LocationId}.";
        }

        /// <summary>
        /// Only types with a positive Quantity take part. Each pass keeps the types whose counter
        /// is missing or not above Quantity, picks one by weight and increments its counter. If
        /// none qualifies, the counters are replaced with an empty dictionary and the next pass
        /// runs. After the passes it picks uniformly from all positive types.
        /// </summary>
        private RaidType GenerateNextRaidType(ExecutionContext context)
        {
            var allRaidTypes = context.GameData.GetRaidTypes().Where(type => type.Quantity > 0).ToList();
            for (var tryCounter = MaxTriesNumberForRaidTypeGeneration; tryCounter > 0; --tryCounter)
            {
                var playerHelper = context.Resolve<PlayerHelper>();

                var availableRaidTypes = allRaidTypes.Where(s => !playerHelper.RaidCounterByType.ContainsKey(s.Id) || playerHelper.RaidCounterByType[s.Id] <= s.Quantity).ToList();
                if (availableRaidTypes.Any())
                {
                    var raidType = GetRandomRaidType(availableRaidTypes, context);
                    playerHelper.IncrementRaidCounter(raidType.Id);
                    return raidType;
                }
                // reset counters
                var playerComponent = playerHelper.GetPlayer();
                playerComponent.RaidCounterByType = new Dictionary<string, int>();
            }
            return context.Random.Choose(allRaidTypes);
        }

        private RaidType GetRandomRaidType(ICollection<RaidType> raidTypes, ExecutionContext context)
        {
            // The list must be non-null and non-empty.
            if (raidTypes == null) throw new ArgumentNullException("raidTypes");
            if (raidTypes.Count < 1) throw new ArgumentException("raidTypes");

            var random = context.Random;

            // Weighted choice: rand falls in 1..sum and each type owns a run of Quantity values.
            // Example: quantities 3 and 2 give a sum of 5; rand 4 passes the first type (partlySum
            // 3) and returns the second (partlySum 5).
            var sum = raidTypes.Sum(t => t.Quantity);
            var rand = random.Next(1, sum + 1);

            var partlySum = 0;
            foreach (var raidType in raidTypes)
            {
                if (partlySum == rand) return raidType;

                partlySum += raidType.Quantity;

                if (rand <= partlySum) return raidType;
            }

            return random.Choose(raidTypes);
        }
    }
}
