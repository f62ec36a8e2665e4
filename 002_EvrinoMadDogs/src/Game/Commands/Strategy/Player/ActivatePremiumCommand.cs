/*
 * Extends the player's premium by Count days in exchange for the same number of "Premium1Day"
 * items, and reports the days left. GetCondition rejects non-positive counts and checks the stock;
 * Commit moves the expiry, charges the items and emits the event.
 */
using System;
using System.Linq.Expressions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using JetBrains.Annotations;

namespace Evrino.MadDogs.Game.Commands.Strategy.Player
{
    /// <summary>
    /// Command to activate premium bonuses for player.
    /// </summary>
    public sealed class ActivatePremiumCommand : StrategyCommand
    {
        /// <summary>
        /// Premium increase count. 
        /// </summary>
        [UsedImplicitly]
        public Int32 Count { get; set; }

        public override RequirementsBlock GetCondition()
        {
            // Thrown here, before any check is built, so a zero or negative Count never reaches
            // Commit.
            if (Count <= 0) throw new InvalidOperationException("Count has negative or zero value.");

            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            requirements.Add(Check.HasEnoughItems, "Premium1Day", Count, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther
            return requirements;
        }

        protected override void Commit(ExecutionContext context)
        {
            var player = context.Resolve<PlayerHelper>();
            var playerComponent = player.GetPlayer();
            var time = context.Time;

            var cost = new ItemsWithQuantity { { "Premium1Day", Count } };

            // An expiry already in the past is first moved to now, so the days count from now
            // instead of stacking onto an old date.
            if (playerComponent.PremiumExpirationTime < time.Ticks)
                playerComponent.PremiumExpirationTime = time.Ticks;

            // Example: an expiry 2 days ahead plus Count 3 gives 5 days ahead; with 1.5 days left
            // it gives 4.5, which the ceiling below reports as 5.
            playerComponent.PremiumExpirationTime += TimeSpan.FromDays(Count).Ticks;

            Items.SubtractCost(cost, context);

            var remainingDays = (Int32)Math.Ceiling(TimeSpan.FromTicks(playerComponent.PremiumExpirationTime - time.Ticks).TotalDays);
            context.Events.Add(new PremiumActivatedEvent(Count, remainingDays));
        }

        public override String ToString()
        {
            return $"{RemoveCommandSuffix(GetType().Name)}, Count(days): {Count}.";
        }
    }
}
