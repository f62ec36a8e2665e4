/*
 * Grants a daily quest reward. It looks up the reward definition by RewardId in game data and
 * rolls a quantity for each fixed reward. It then rolls quantities for a weighted pick of the
 * random rewards, adds all items to the player, deducts the reward's item cost and records a
 * DailyQuestAwardedEvent. GetCondition requires RewardId to be set and adds the reward and
 * item-cost checks.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.DailyQuests
{
    /// <summary>
    /// Get grade for quest by quest item id.
    /// </summary>
    public class GetDailyQuestRewardCommand : StrategyCommand
    {
        /// <summary>
        /// Gets or sets reward id.
        /// </summary>
        /// <value>
        /// Reward id.
        /// </value>
        public int RewardId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            // An id below 1 counts as not set, so the command fails here before any check is
            // built.
            if (this.RewardId < 1) throw new InvalidOperationException($"{nameof(this.RewardId)} parameter is not set.");

            var block = new RequirementsBlock();
            // Both checks use OnCheckFailure.Continue, so a failing first check does not stop the
            // second from being evaluated.
            block.Add(Check.HasDailyQuestReward, this.RewardId, OnCheckFailure.Continue);
            block.Add(Check.HasEnoughItemsForGetDailyQuestReward, this.RewardId, OnCheckFailure.Continue);
            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var gameData = context.Resolve<GameParameters.GameData>();

            var dailyQuestSettings = gameData.DailyQuestSettings;
            // First throws if no reward in the settings carries this id.
            var dailyQuestReward = dailyQuestSettings.Rewards.First(q => q.Id == this.RewardId);

            var itemsReceived = new ItemsWithQuantity();
            // A null FixedRewards list is treated as empty; each fixed reward gets its own roll,
            // with QuantityMin and QuantityMax + 1 passed to Next as bounds.
            foreach (var reward in dailyQuestReward.FixedRewards ?? GameParameters.ReadOnlyList<GameParameters.Reward>.Empty)
                itemsReceived.Increment(reward.Item.Id,
                    Math.Abs(context.Random.Next(reward.QuantityMin, reward.QuantityMax + 1)));

            var randomRewards = new MagicBag<GameParameters.ItemDrop>(20, 1d);
            // Each random drop is weighted by its own DropChance.
            foreach(var itemDrop in dailyQuestReward.RandomRewards) randomRewards.Add(itemDrop, itemDrop.DropChance);
                
            // Only the first RandomRewardsCount items of the weighted selection are granted, and
            // their quantities are rolled the same way as the fixed ones.
            var rewards = randomRewards.ChooseFromAll(context.Random).Take(dailyQuestReward.RandomRewardsCount);
            foreach (var reward in rewards)
                itemsReceived.Increment(reward.Item.Id,
                    Math.Abs(context.Random.Next(reward.QuantityMin, reward.QuantityMax + 1)));

            // The rolled items are granted first, and the reward's cost is deducted afterwards.
            Items.AddReward(itemsReceived, context, null, false, false);

            var itemsToDecrement = new ItemsWithQuantity();
            foreach (var item in dailyQuestReward.Cost)
                itemsToDecrement.Increment(item.Item.Id, item.Quantity);
            Items.SubtractCost(itemsToDecrement, context, null, false);

            // The event gets the rolled items both as a map and as text such as "12:3,40:1",
            // giving item id then quantity.
            context.Events.Add(new DailyQuestAwardedEvent(
                this.RewardId,
                string.Join(",", itemsReceived.Select(r => $"{r.Key}:{r.Value}")),
                itemsReceived
            ));
        }

        /// <inheritdoc />
        public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}, Reward Id: {RewardId}.";
    }
}
