/*
 * Buys Count units of a playcard shop lot. Free units stored on the shop component cover the
 * request first, and only the remainder is charged and added as ordinary items. GetCondition
 * throws on a zero or negative Count before building the requirement checks. Commit then resolves
 * the shop through ShopHelper and records the purchase in the shop's daily tally.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Utils;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to purchase a playcard from the playcard shop.
	/// </summary>
	public sealed class PurchasePlaycardCommand : StrategyCommand
	{
		public int ShopLotId { get; set; }

		public int Count { get; set; }

		public override RequirementsBlock GetCondition()
		{
			if (Count <= 0)
				throw new InvalidOperationException(string.Format("{0} has negative or zero value.", "Count"));

			var block = new RequirementsBlock
			{
				{ Check.ShopSellingPlaycard, ShopLotId, OnCheckFailure.Stop },
				{ Check.ShopItemIsNotLimited, ShopLotId, OnCheckFailure.Continue },
				{ Check.CouldPurchaseItem, ShopLotId, Count, OnCheckFailure.Continue }
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var shopHelper = context.Resolve<ShopHelper>();
			ShopComponent shop = shopHelper.GetShop();
			ShopLot shopLot = context.GameData.GetShopLot(ShopLotId);
			// Free units are capped by Count and floored at 0. If 3 free units are held and Count
			// is 2, both come free and itemsToBuy is 0. If none are held, all 2 are bought.
			var itemsAvailableToReceive = System.Math.Min(Count, System.Math.Max(0, shop.FreeItems.GetValueOrDefault(shopLot.Item.Id, 0)));
			var itemsToBuy = System.Math.Max(0, Count - itemsAvailableToReceive);

			if (itemsToBuy > 0)
			{
				ItemsWithQuantity cost = shopHelper.GetCost(ShopLotId, Count);
				Items.SubtractCost(cost, context);
				Items.AddItem(shopLot.Item.Id, System.Math.Abs(shopLot.Quantity * itemsToBuy), context);
			}

			if (itemsAvailableToReceive > 0)
			{
				shop.FreeItems.Decrement(shopLot.Item.Id, itemsAvailableToReceive);
				// Free units carry NotTradeable, so SellItemCommand's NotTradeable check refuses
				// to sell them.
				Items.AddItem(shopLot.Item.Id, System.Math.Abs(shopLot.Quantity * itemsAvailableToReceive), context,
					ItemFlags.FreeGiven | ItemFlags.NotTradeable);
			}

			// Runs before the time stamp below is updated, because the check needs the time of the
			// previous purchase.
			if (shopHelper.IsLastDay(shop.LastPurchaseGameTime, context.Time.Ticks))
			{
				shop.BoughtItems.Clear();
			}

			shop.LastPurchaseGameTime = context.Time.Ticks;
			shop.BoughtItems.Increment(shopLot.Item.Id, itemsToBuy);
		}

		public override string ToString()
		{
			string builder =
				string.Format("{0}, Shop Lot Id: {1}, Count: {2}.", RemoveCommandSuffix(GetType().Name), ShopLotId, Count);

			return builder;
		}
	}
}
