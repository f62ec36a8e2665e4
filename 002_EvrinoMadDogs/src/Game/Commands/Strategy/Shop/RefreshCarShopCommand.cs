/*
 * Charges the car shop refresh cost, draws a new car shop seed from the context's random source,
 * and removes the purchase tally of every car template. Per-item purchase counts for cars start
 * over, while tallies for other shops stay. A CarShopRefreshEvent carries the time left until the
 * next shop reset.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to refresh the car shop.
	/// </summary>
	public sealed class RefreshCarShopCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			var block = new RequirementsBlock
			{
				{ Check.CouldRefreshCarShop, OnCheckFailure.Continue }
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var refreshCost = context.GameData.ShopSettings.CarShopRefreshCost.ToItems();
			var shopHelper = context.Resolve<ShopHelper>();
			ShopComponent shop = shopHelper.GetShop();
			// Computed from the current tick before the cost is subtracted, and reported unchanged
			// in the event.
			var timeTillNextReset = shopHelper.GetTimeToShopReset(context.Time.Ticks);

			Items.SubtractCost(refreshCost, context);

			shop.CarShopSeed = context.Random.Next();
			var carTemplates = context.GameData.GetCarTemplates(false);
			foreach (CarTemplate carTemplate in carTemplates)
			{
				shop.BoughtItems.Remove(carTemplate.Id);
			}

			context.Events.Add(new CarShopRefreshEvent(timeTillNextReset));
		}
	}
}
