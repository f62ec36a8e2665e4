/*
 * Breaks down Count units of a modification item into scrap items. GetCondition throws on a Count
 * of zero or less, then checks that the item exists, is a modification, has at least Count units
 * and is neither equipped nor occupied. Commit works out the scrap items from the item id and
 * Count, lowers the quantity by Count, grants the scrap and adds an event.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items {
	public class ScrapWeaponModificationCommand : StrategyCommand {
		public int WeaponModificationItemId { get; set; }
		public int Count { get; set; }

		public override RequirementsBlock GetCondition() {
			if (Count <= 0) {
				throw new InvalidOperationException($"{nameof(Count)} has negative or zero value.");
			}

			return new RequirementsBlock().
				Add(Check.ItemIsExists, WeaponModificationItemId, OnCheckFailure.Stop).
				Add(Check.ItemTypeIs, WeaponModificationItemId, ItemType.WeaponModification).
				Add(Check.ItemQuantityIsGreaterOrEqualsThan, WeaponModificationItemId, Count).
				Add(Check.ItemIsNotEquipped, WeaponModificationItemId).
				Add(Check.ItemIsNotOccupied, WeaponModificationItemId);
		}

		protected override void Commit(ExecutionContext context) {
			var itemsHelper = context.Resolve<ItemsHelper>();

			// The component is fetched before the quantity change, so its template id is at hand
			// for the event.
			var weaponModificationItemEntityComponent = itemsHelper.GetItem(WeaponModificationItemId);
			var scrapItems = itemsHelper.GetWeaponModificationScrapItems(WeaponModificationItemId, Count);
			Items.ModifyInstanceQuantity(WeaponModificationItemId, -Count, context);
			Items.AddReward(scrapItems, context);

			context.Events.Add(new WeaponModificationScrappedEvent(WeaponModificationItemId, weaponModificationItemEntityComponent.TemplateId, Count));
		}

		public override string ToString() {
			return $"{RemoveCommandSuffix(GetType().Name)}, Weapon Modification Item Id: {WeaponModificationItemId}.";
		}
	}
}
