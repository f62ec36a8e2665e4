/*
 * Installs a modification item onto a weapon item, pays for it, and uses up one unit of the
 * modification. GetCondition builds the checks for the two item ids. Commit then changes state in
 * a fixed order: it charges the cost, records the modification's template id on the weapon, lowers
 * the modification item's quantity by one and adds an event. The weapon keeps only the
 * modification's template id, not a reference to the item.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items {
	public class InstallWeaponModificationCommand : StrategyCommand {
		public int WeaponItemId { get; set; }
		public int WeaponModificationItemId { get; set; }

		public override RequirementsBlock GetCondition() {
			return new RequirementsBlock().
				Add(Check.ItemIsExists, WeaponItemId, OnCheckFailure.Stop).
				Add(Check.ItemIsExists, WeaponModificationItemId, OnCheckFailure.Stop).
				Add(Check.ItemTypeIs, WeaponItemId, ItemType.Weapon).
				Add(Check.ItemTypeIs, WeaponModificationItemId, ItemType.WeaponModification).
				Add(Check.ItemIsNotOccupied, WeaponItemId).
				Add(Check.ItemIsNotEquipped, WeaponModificationItemId).
				Add(Check.ItemIsNotOccupied, WeaponModificationItemId).
				Add(Check.WeaponHasModificationSlots, WeaponItemId).
				Add(Check.WeaponCanHaveModification, WeaponItemId, WeaponModificationItemId).
				Add(Check.WeaponHasNoModification, WeaponItemId, WeaponModificationItemId).
				Add(Check.CouldPurchaseWeaponModificationInstallation, WeaponItemId);
		}

		protected override void Commit(ExecutionContext context) {
			var gameData = context.GameData;
			var itemsHelper = context.Resolve<ItemsHelper>();

			var weaponEntity = itemsHelper.Get(WeaponItemId);
			var weaponModificationEntity = itemsHelper.Get(WeaponModificationItemId);

			var weaponEntityComponent = itemsHelper.GetWeapon(weaponEntity);
			var weaponModificationItemEntityComponent = itemsHelper.GetItem(weaponModificationEntity);

			var weaponModificationTemplate = gameData.GetWeaponModificationTemplate(weaponModificationItemEntityComponent.TemplateId);

			// The cost is a single entry in the configured installation currency. Its amount comes
			// from the formula applied to the number of modifications already on the weapon, so a
			// weapon holding 2 passes 2 to the formula. The cost must be built before the Add
			// below, because that Add raises the count by one.
			var installationCost = new ItemsWithQuantity {
				{ gameData.WeaponModificationsSettings.InstallationCurrency.Id,
					gameData.WeaponModificationsSettings.InstallationCostFormula.Invoke(weaponEntityComponent.WeaponModificationTemplateIds.Count) }
			};
			Items.SubtractCost(installationCost, context);

			weaponEntityComponent.WeaponModificationTemplateIds.Add(weaponModificationTemplate.Id);
			// The modification item's component was read above for its template id. Its quantity
			// drops by one only after that read.
			Items.ModifyInstanceQuantity(WeaponModificationItemId, -1, context);

			context.Events.Add(new WeaponModificationInstalledEvent(
				WeaponItemId, weaponEntityComponent.TemplateId, weaponModificationTemplate.Id));
		}

		public override string ToString() {
			return $"{RemoveCommandSuffix(GetType().Name)}, Weapon Item Id: {WeaponItemId}, Weapon Modification Item Id: {WeaponModificationItemId}.";
		}
	}
}
