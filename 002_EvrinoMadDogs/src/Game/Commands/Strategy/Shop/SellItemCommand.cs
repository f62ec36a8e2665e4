/*
 * Sells Count units of an owned item instance for the currency of the shop lot that offers the
 * item's template. GetCondition lists the existence, flag, occupation, equipment, sale and
 * quantity checks. Commit pays the selling price computed by ItemsHelper, lowers the instance
 * quantity by Count and reports the sale in an event.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using System.Linq;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to sell items.
	/// </summary>
	public sealed class SellItemCommand : StrategyCommand
	{
		/// <summary>
		/// Gets or sets the ID of the item to sell.
		/// </summary>
		public int ItemId { get; set; }

		/// <summary>
		/// Gets or sets the count of items to sell.
		/// </summary>
		public int Count { get; set; }

		public override RequirementsBlock GetCondition()
		{
			// A zero or negative Count throws here instead of producing a requirement block.
			if (Count <= 0)
				throw new InvalidOperationException(string.Format("{0} has negative or zero value.", "Count"));

			var block = new RequirementsBlock()
			{
				{ Check.ItemIsExists, ItemId, OnCheckFailure.Stop },
				{ Check.ItemHasNoFlag, ItemId, ItemFlags.NotTradeable, OnCheckFailure.Continue },
				{ Check.ItemIsNotOccupied, ItemId, OnCheckFailure.Continue },
				{ Check.ItemIsNotEquipped, ItemId, OnCheckFailure.Continue },
				{ Check.ItemCanBeSold, ItemId, Count, OnCheckFailure.Continue },
				{ Check.ItemIsTradeable, ItemId, OnCheckFailure.Continue },
				{ Check.ItemQuantityIsGreaterOrEqualsThan, ItemId, Count, OnCheckFailure.Continue },
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var item = itemsHelper.GetItem(ItemId);
			// ItemId names an instance, while shop lots are matched by template id. The first lot
			// selling that template decides the payout currency, and First throws if no lot sells
			// it.
			var itemShopLot = context.GameData.GetShopLots(false).First(s => s.Item.Id == item.TemplateId);
			var price = itemsHelper.GetSellingPrice(item.TemplateId, Count);

			// The price is credited in the lot's cost item, the same item the lot charges when
			// bought.
			Items.AddItem(itemShopLot.Cost.Item.Id, price, context);
			// The quantity goes down by Count, and ItemQuantityIsGreaterOrEqualsThan in
			// GetCondition is the check covering this amount.
			Items.ModifyInstanceQuantity(ItemId, -Count, context);

			context.Events.Add(new ItemWasSoldEvent(ItemId, item.TemplateId, Count, itemShopLot.Item.Id, price));
		}

		public override string ToString()
		{
			string builder =
				string.Format("{0}, Item Id: {1}, Count: {2}.", RemoveCommandSuffix(GetType().Name), ItemId, Count);

			return builder;
		}
	}
}
