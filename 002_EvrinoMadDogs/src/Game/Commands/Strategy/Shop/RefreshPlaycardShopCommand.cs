/*
 * Charges the playcard shop refresh cost, gives the shop a new playcard seed from the context's
 * random source, and drops the purchase tally of each playcard template. This lets playcards be
 * bought again from zero while tallies kept for cars, weapons and talents are untouched. A
 * PlaycardShopRefreshEvent reports the time left until the next reset.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to refresh the playcard shop.
	/// </summary>
	public sealed class RefreshPlaycardShopCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			var block = new RequirementsBlock
			{
				{ Check.CouldRefreshPlaycardShop, OnCheckFailure.Continue }
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var refreshCost = context.GameData.ShopSettings.PlaycardShopRefreshCost.ToItems();
			var shopHelper = context.Resolve<ShopHelper>();
			ShopComponent shop = shopHelper.GetShop();
			// Taken from the current tick through ShopHelper before any state changes, and passed
			// only to the event.
			var timeTillNextReset = shopHelper.GetTimeToShopReset(context.Time.Ticks);

			Items.SubtractCost(refreshCost, context);

			shop.PlaycardShopSeed = context.Random.Next();
			var playcardTemplates = context.GameData.GetPlaycardTemplates(false);
			foreach (PlaycardTemplate playcardTemplate in playcardTemplates)
			{
				shop.BoughtItems.Remove(playcardTemplate.Id);
			}

			context.Events.Add(new PlaycardShopRefreshEvent(timeTillNextReset));
		}
	}
}
