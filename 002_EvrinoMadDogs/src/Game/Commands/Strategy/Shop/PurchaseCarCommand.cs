/*
 * Buys Count units of a car shop lot, taking units from the shop's free stock first and paying
 * only for the rest, then updates the shop's per-day purchase tally. GetCondition rejects a
 * non-positive Count and lists the checks to run, with the lot-selling check marked Stop and the
 * rest marked Continue. Commit gets the shop through ShopHelper and the lot from game data.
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
	/// Provides a command to purchase a car from the car shop.
	/// </summary>
	public sealed class PurchaseCarCommand : StrategyCommand
	{
		public int ShopLotId { get; set; }

		public int Count { get; set; }

		public override RequirementsBlock GetCondition()
		{
			if (Count <= 0)
				throw new InvalidOperationException(string.Format("{0} has negative or zero value.", "Count"));

			var block = new RequirementsBlock
			{
				{ Check.ShopSellingCar, ShopLotId, OnCheckFailure.Stop },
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
			// Free stock covers as much of the request as it can. With Count 5 and 2 free units, 2
			// come free and 3 are bought. A missing or negative free count counts as 0.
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
				Items.AddItem(shopLot.Item.Id, System.Math.Abs(shopLot.Quantity * itemsAvailableToReceive), context,
					ItemFlags.FreeGiven | ItemFlags.NotTradeable);
			}

			// This compares the previous purchase time with now, so it must run before
			// LastPurchaseGameTime is overwritten. When it holds, the tally is emptied and the
			// increment below starts from zero.
			if (shopHelper.IsLastDay(shop.LastPurchaseGameTime, context.Time.Ticks))
			{
				shop.BoughtItems.Clear();
			}

			shop.LastPurchaseGameTime = context.Time.Ticks;
			// Only paid units are tallied, so a request covered entirely by free stock adds 0.
			shop.BoughtItems.Increment(shopLot.Item.Id, itemsToBuy);
		}

		public override string ToString()
		{
			string builder =
				string.Format("{0}, Shop Lot Id: {1}.", RemoveCommandSuffix(GetType().Name), ShopLotId);

			return builder;
		}
	}
}
