/*
 * Adds one training slot for the player in exchange for a cost supplied by PlaycardTrainingHelper.
 * GetCondition checks the slot limit and that the player can pay. Commit charges the cost,
 * increments TrainingSlots and emits an event with the old and new counts.
 */
using System;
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

namespace Evrino.MadDogs.Game.Commands.Strategy.Player {
    /// <summary>
    /// Command to unlock training slot.
    /// </summary>
    public class UnlockTrainingSlotCommand : StrategyCommand {

        public override RequirementsBlock GetCondition() {
            // ReSharper disable ArgumentsStyleOther
            var requirements = new RequirementsBlock();
            requirements.Add(Check.SlotsLimitNotExceeded, OnCheckFailure.Continue);
            requirements.Add(Check.HaveEnoughItemsForUnlockSlot, OnCheckFailure.Continue);
            // ReSharper restore ArgumentsStyleOther
            return requirements;
        }

        protected override void Commit(ExecutionContext context) {
            var playcardTrainingHelper = context.Resolve<PlaycardTrainingHelper>();
            // The cost is read and subtracted before TrainingSlots is incremented, so whatever
            // player state GetSlotUnlockCost reads is the state before this unlock.
            var cost = playcardTrainingHelper.GetSlotUnlockCost();
            Items.SubtractCost(cost, context);

            var playerComponent = context.Resolve<PlayerHelper>().GetPlayer();

            var oldSlotQuantity = playerComponent.TrainingSlots;
            playerComponent.TrainingSlots++;
            // Example: 3 slots become 4, and the event carries 3, 4 and the same cost object that
            // was subtracted.
            context.Events.Add(new UnlockTrainingSlotEvent(oldSlotQuantity, playerComponent.TrainingSlots, cost));
        }

        public override String ToString() {
            return $"{RemoveCommandSuffix(GetType().Name)}.";
        }
    }
}
