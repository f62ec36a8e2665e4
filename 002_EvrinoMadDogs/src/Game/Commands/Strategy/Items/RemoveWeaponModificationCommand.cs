/*
 * Takes a modification off a weapon, identified by its template id rather than by an item. When
 * IsPaid is true, the configured removal cost is charged and one unit of that template is granted
 * back as a reward. When IsPaid is false, the template id is only removed from the weapon, with no
 * charge and no return. The event receives !IsPaid.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items {
	public class RemoveWeaponModificationCommand : StrategyCommand {
		public int WeaponItemId { get; set; }
		
		public string WeaponModificationTemplateId { get; set; }
		
		public bool IsPaid { get; set; }
		
		public override RequirementsBlock GetCondition() {
			// A missing template id makes GetCondition itself throw, rather than producing a
			// failed check.
			if (WeaponModificationTemplateId == null) {
				throw new InvalidOperationException($"{nameof(WeaponModificationTemplateId)} parameter is not set.");
			}

			return new RequirementsBlock().
				Add(Check.ItemIsExists, WeaponItemId, OnCheckFailure.Stop).
				Add(Check.ItemTypeIs, WeaponItemId, ItemType.Weapon).
				Add(Check.ItemIsNotOccupied, WeaponItemId).
				Add(Check.WeaponHasModification, WeaponItemId, WeaponModificationTemplateId).
				Add(Check.CouldPurchaseWeaponModificationRemoval, WeaponItemId, IsPaid);
		}

		protected override void Commit(ExecutionContext context) {
			var itemsHelper = context.Resolve<ItemsHelper>();

			var weaponEntity = itemsHelper.Get(WeaponItemId);
			var weaponEntityComponent = itemsHelper.GetWeapon(weaponEntity);

			var weaponModificationRemovalCost = context.GameData.WeaponModificationsSettings.RemovalCost.ToItems();
			var weaponModificationReward = new ItemsWithQuantity { { WeaponModificationTemplateId, 1 } };

			if (IsPaid) {
				Items.SubtractCost(weaponModificationRemovalCost, context);
			}

			// This removal sits between the charge and the reward. With IsPaid, the cost is taken
			// before the template id leaves the weapon, and the single unit is granted afterwards.
			weaponEntityComponent.WeaponModificationTemplateIds.Remove(WeaponModificationTemplateId);

			if (IsPaid) {
				Items.AddReward(weaponModificationReward, context);
			}

			context.Events.Add(new WeaponModificationRemovedEvent(WeaponItemId, weaponEntityComponent.TemplateId, WeaponModificationTemplateId, !IsPaid));
		}

		public override string ToString() {
			return $"{RemoveCommandSuffix(GetType().Name)}, Weapon Item Id: {WeaponItemId}, Weapon Modification Template Id: {WeaponModificationTemplateId}, Is Paid: {IsPaid}.";
		}
	}
}
