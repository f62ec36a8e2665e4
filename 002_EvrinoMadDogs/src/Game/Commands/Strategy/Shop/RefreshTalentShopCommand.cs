/*
 * Charges the talent shop refresh cost, replaces the talent shop seed with a new random value, and
 * removes the purchase tally entries of each talent template. Only talent counts restart, so the
 * shared BoughtItems tally keeps its entries for other shops. A TalentShopRefreshEvent reports how
 * long remains until the next reset.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to refresh the talent shop.
	/// </summary>
	public sealed class RefreshTalentShopCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			var block = new RequirementsBlock
			{
				{ Check.CouldRefreshTalentShop, OnCheckFailure.Continue }
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var refreshCost = context.GameData.ShopSettings.TalentShopRefreshCost.ToItems();
			var shopHelper = context.Resolve<ShopHelper>();
			ShopComponent shop = shopHelper.GetShop();
			// Derived from the current tick before the cost is subtracted, and used only for the
			// event.
			var timeTillNextReset = shopHelper.GetTimeToShopReset(context.Time.Ticks);

			Items.SubtractCost(refreshCost, context);

			shop.TalentShopSeed = context.Random.Next();
			var talentTemplates = context.GameData.GetTalentTemplates(false);
			foreach (TalentTemplate talentTemplate in talentTemplates)
			{
				shop.BoughtItems.Remove(talentTemplate.Id);
			}

			context.Events.Add(new TalentShopRefreshEvent(timeTillNextReset));
		}
	}
}
