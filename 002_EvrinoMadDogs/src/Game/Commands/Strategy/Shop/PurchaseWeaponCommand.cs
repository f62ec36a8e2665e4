/*
 * Buys Count units of a weapon shop lot in the same way as the other shop purchase commands. Units
 * the shop holds as free stock are granted with FreeGiven and NotTradeable flags, and the
 * remainder is paid for. GetCondition validates Count and returns the selling, limit and
 * affordability checks. Commit updates the shop component's free stock, purchase time and purchase
 * tally.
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
	/// Provides a command to purchase a weapon from the weapon shop.
	/// </summary>
	public sealed class PurchaseWeaponCommand : StrategyCommand
	{
		public int ShopLotId { get; set; }

		public int Count { get; set; }

		public override RequirementsBlock GetCondition()
		{
			if (Count <= 0)
			{
				throw new InvalidOperationException(string.Format("{0} has negative or zero value.", "Count"));
			}

			var block = new RequirementsBlock
			{
				{ Check.ShopSellingWeapon, ShopLotId, OnCheckFailure.Stop },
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
			// With Count 4 and 1 free unit, 1 is granted free and 3 are bought. A negative stored
			// free count is clamped to 0 first.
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

			// Reads the stored purchase time before the line after this block replaces it, so the
			// tally is reset only when the previous purchase is on a last day.
			if (shopHelper.IsLastDay(shop.LastPurchaseGameTime, context.Time.Ticks))
			{
				shop.BoughtItems.Clear();
			}

			shop.LastPurchaseGameTime = context.Time.Ticks;
			// Paid units only, so fully free requests leave the tally unchanged.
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
