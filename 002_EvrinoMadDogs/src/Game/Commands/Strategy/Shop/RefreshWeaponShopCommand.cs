/*
 * Charges the weapon shop refresh cost and gives the weapon shop a new random seed. It then
 * removes purchase tally entries for two template lists, weapons and weapon modifications. Both
 * kinds of goods therefore restart their purchase counts together, while tallies for cars,
 * playcards and talents stay. A WeaponShopRefreshEvent reports the time left until the next reset.
 */
namespace Evrino.MadDogs.Game.Commands.Strategy.Shop
{
	using System;
	using Evrino.MadDogs.GameParameters;
	using Evrino.MadDogs.Game.Components.Strategy;
	using Evrino.MadDogs.Game.Events;
	using Evrino.MadDogs.Game.Helpers.Strategy;

	/// <summary>
	/// Provides a command to refresh the weapon shop.
	/// </summary>
	public sealed class RefreshWeaponShopCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			var block = new RequirementsBlock
			{
				{ Check.CouldRefreshWeaponShop, OnCheckFailure.Continue }
			};

			return block;
		}

		protected override void Commit(ExecutionContext context)
		{
			var refreshCost = context.GameData.ShopSettings.WeaponShopRefreshCost.ToItems();
			var shopHelper = context.Resolve<ShopHelper>();
			ShopComponent shop = shopHelper.GetShop();
			// Read from the current tick before the cost is subtracted, so the event reports the
			// remaining time as of this command.
			var timeTillNextReset = shopHelper.GetTimeToShopReset(context.Time.Ticks);

			Items.SubtractCost(refreshCost, context);

			shop.WeaponShopSeed = context.Random.Next();
			var weaponTemplates = context.GameData.GetWeaponTemplates(false);
			foreach (WeaponTemplate weaponTemplate in weaponTemplates)
			{
				shop.BoughtItems.Remove(weaponTemplate.Id);
			}
			// Modifications share the weapon shop's tally, so their entries are cleared too.
			// Otherwise earlier modification purchases would still count after a refresh.
			var weaponModificationTemplates = context.GameData.GetWeaponModificationTemplates(false);
			foreach (WeaponModificationTemplate weaponModificationTemplate in weaponModificationTemplates)
			{
				shop.BoughtItems.Remove(weaponModificationTemplate.Id);
			}

			context.Events.Add(new WeaponShopRefreshEvent(timeTillNextReset));
		}
	}
}
