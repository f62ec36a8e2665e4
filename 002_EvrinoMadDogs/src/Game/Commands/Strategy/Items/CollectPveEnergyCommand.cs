/*
 * Turns the player's accumulated PVE energy into a reward. The condition requires that some energy
 * has been generated. Commit reads the generated amount from PlayerHelper, grants it as the
 * PveEnergy item, restarts the generation clock at the current time and reports the collection.
 */
using System;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
    [Serializable]
    public sealed class CollectPveEnergyCommand : StrategyCommand
    {
        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var p = new RequirementsBlock();
            p.Add(Check.HasPveEnergyGenerated, OnCheckFailure.Continue);
            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var playerHelper = context.Resolve<PlayerHelper>();
            var player = playerHelper.GetPlayer();
            // The amount is read before the starting time is reset below, so it covers the whole
            // span since the last reset.
            var energyToCollect = playerHelper.GetGeneratedPveEnergy();

            var energyToAdd = new ItemsWithQuantity{ { "PveEnergy", energyToCollect } };
            Items.AddReward(energyToAdd, context, null, false, false);
            // Resetting to now means the next collection counts only from this moment.
            player.PveEnergyStartingTime = context.Time.Ticks;

            // The event carries the collected amount and the collection time in ticks.
            context.Events.Add(new Events.PveEnergyCollectedEvent(energyToCollect, context.Time.Ticks));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return RemoveCommandSuffix(GetType().Name) + ".";
        }
    }
}
