/*
 * Applies a server-side batch of item quantity changes, keyed by item template id, and records
 * where the batch came from. GetCondition throws when the batch is null or empty. Otherwise it
 * adds an existence check for every template and an enough-items check for each negative entry.
 * Commit adds or subtracts each entry through StrategyCommand.Items, then emits one
 * ItemTransactionEvent that summarises the whole batch.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
    [Serializable]
    public sealed class ItemTransactionCommand : ServerSideCommand
    {
        /// <summary>
        /// The dictionary, where key is the item template id and value: the quantity of changes. Possitive value indicates adding action, negative value indicates subtracting action.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> ItemChanges { get; set; }

        /// <summary>
        /// The origin of the item transaction.
        /// </summary>
        public ItemOrigin Origin { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            if (ItemChanges == null || ItemChanges.Count == 0)
                throw new InvalidOperationException("ItemChanges can't be null or empty.");

            var p = new RequirementsBlock();

            foreach (var entry in ItemChanges)
            {
                p.Add(Check.ItemTemplateIsExist, entry.Key, OnCheckFailure.Continue);

                // Only removals need a stock check, and the amount is made positive: an entry of
                // -5 checks for 5 items.
                if (entry.Value < 0)
                    p.Add(Check.HasEnoughItems, entry.Key, Math.Abs(entry.Value), OnCheckFailure.Continue);
            }

            return p;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            foreach (var itemData in ItemChanges)
            {
                var template = itemData.Key;
                var quantity = itemData.Value;
                if (template == "TournamentMoney" && quantity > 0 && context.GameWorld.Strategy.Player.HasTournamentAccount)
                {
                    // Positive TournamentMoney grants are scaled for players with a tournament
                    // account. The int cast truncates the product: 15 with a multiplier of 1.5
                    // gives 22.5, stored as 22.
                    quantity = (int) (quantity * context.GameData.TournamentSettings.TournamentPassMoneyMultiplier);
                }
                // Zero counts as an add. Negative quantities go to SubtractItem still negative.
                if (quantity >= 0)
                    StrategyCommand.Items.AddItem(template, quantity, context, null, true, false);
                else
                {
                    StrategyCommand.Items.SubtractItem(template, quantity, context, null, true);
                    // Only clan donations raise a donation event, and it carries the positive
                    // count.
                    if (Origin == ItemOrigin.ClanDonation)
                        context.Events.Add(new PlaycardDonatedEvent(template, Math.Abs(quantity)));
                }
            }

            // The summary is built from ItemChanges, not from the scaled quantity, so it shows the
            // requested TournamentMoney amount. An example is "[A:10, B:-2]".
            context.Events.Add(new ItemTransactionEvent(Origin.ToString(), "[" + string.Join(", ", ItemChanges.Select(i => string.Format("{0}:{1}", i.Key, i.Value)).ToArray()) + "]"));
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // A null ItemChanges prints as "null" instead of throwing.
            return string.Format("{0}, Items: {1}, Source: {2}.", RemoveCommandSuffix(GetType().Name), ItemChanges != null ? string.Join(", ", ItemChanges.Select((kv) => kv.Key + ": " + kv.Value).ToArray()) : "null", Origin);
        }
    }
}
