/*
 * Scraps a weapon item into scrap items and may also return its installed modifications. The
 * modification ids and the item are read before RemoveInstance deletes the instance, because the
 * event needs them afterwards. A careful scrap costs a fixed item and keeps every modification. A
 * normal scrap keeps each modification with WeaponScrappingSaveChance, and only at or above the
 * unlock level.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items
{
	public class ScrapWeaponCommand : StrategyCommand
	{
		public int WeaponItemId { get; set; }
		public bool IsCareful { get; set; }
		
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock(){
				{Check.ItemIsExists, this.WeaponItemId, OnCheckFailure.Stop},
				{Check.ItemTypeIs, this.WeaponItemId, ItemType.Weapon, OnCheckFailure.Continue},
				{Check.ItemIsNotEquipped, this.WeaponItemId, OnCheckFailure.Continue},
				{Check.ItemIsNotOccupied, this.WeaponItemId, OnCheckFailure.Continue},
				{Check.WeaponCanBeScrapped, this.WeaponItemId, this.IsCareful, OnCheckFailure.Continue},
				{Check.CouldPurchaseCarefulWeaponScrap, IsCareful, OnCheckFailure.Continue},
				
			};
		}
		
		
		protected override void Commit(ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			// Read here because RemoveInstance below deletes this instance.
			var weaponItem = itemsHelper.GetItem(this.WeaponItemId);
			var weaponModificationTemplateIds = itemsHelper.GetWeapon(this.WeaponItemId).WeaponModificationTemplateIds;
			var scrapItems = itemsHelper.GetWeaponScrapItems(this.WeaponItemId, IsCareful);

			// The careful cost is always built but only subtracted when IsCareful is set.
			var itemsCost = new ItemsWithQuantity()
			{
				{
					context.GameData.WeaponModificationsSettings.CarefulWeaponScrappingCost.Item.Id,
					context.GameData.WeaponModificationsSettings.CarefulWeaponScrappingCost.Quantity
				},
			};
			
			var playerHelper = context.Resolve<PlayerHelper>();
			// A careful scrap returns modifications at any player level.
			var rewardModifications = IsCareful || playerHelper.Level >= context.GameData.WeaponModificationsSettings.WeaponModificationUnlockLevel;
			var random = context.Random;
			
			if (IsCareful)
				StrategyCommand.Items.SubtractCost(itemsCost, context);
			StrategyCommand.Items.AddReward(scrapItems, context);
			StrategyCommand.Items.RemoveInstance(WeaponItemId, context);
			
			// The non-short-circuit & evaluates both sides; either one being false skips the
			// modification rolls.
			if (weaponModificationTemplateIds.Count > 0 & rewardModifications)
			{
				var modificationsReward = new ItemsWithQuantity();
				// NextDouble is below 1, so a chance of 1 always keeps a modification. Each
				// modification is rolled separately; with chance 0.3 and three modifications, each
				// has its own 30% roll.
				var chance = IsCareful ? 1f : context.GameData.WeaponModificationsSettings.WeaponScrappingSaveChance;
				foreach (var id in weaponModificationTemplateIds)
				{
					if (random.NextDouble() <= chance)
					{
						modificationsReward.Increment(id);
					}
				}
				
				// Only adds a reward when at least one roll succeeded.
				if (modificationsReward.Count > 0)
					StrategyCommand.Items.AddReward(modificationsReward, context);
			}
			
			context.Events.Add(new WeaponScrappedEvent(WeaponItemId, weaponItem.TemplateId,  weaponItem.Quantity, weaponModificationTemplateIds.ToArray(), IsCareful));
		}


		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}, " +
				$"Weapon Item Id: {WeaponItemId}, " +
				$"Is Careful: {IsCareful}.";
		}
	}
}
