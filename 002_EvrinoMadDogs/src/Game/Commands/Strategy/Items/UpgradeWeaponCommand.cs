/*
 * Raises a weapon item's level by one, either with certainty when IsPaid is true or on a random
 * roll otherwise. Commit looks up the level template for the weapon's current level, charges that
 * template's cost for the chosen path, rolls, and increments Level only on success. The cost is
 * subtracted whether or not the roll succeeds.
 */
using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Items {
	public class UpgradeWeaponCommand: StrategyCommand {
		public int WeaponItemId { get; set; }
		public bool IsPaid { get; set; }
		
		public override RequirementsBlock GetCondition() {
			return new RequirementsBlock().
				Add(Check.ItemIsExists, WeaponItemId, OnCheckFailure.Stop).
				Add(Check.ItemTypeIs, WeaponItemId, ItemType.Weapon, OnCheckFailure.Stop).
				Add(Check.ItemIsNotOccupied, WeaponItemId).
				Add(Check.WeaponCanBeUpgraded, WeaponItemId).
				Add(Check.HaveEnoughItemsForWeaponUpgrade, WeaponItemId, IsPaid).
				Add(Check.WeaponCanBeLeveledUp, WeaponItemId);
		}

		protected override void Commit(ExecutionContext context) {
			var random = context.Random;
			var itemsHelper = context.Resolve<ItemsHelper>();
			var weaponEntity = itemsHelper.Find(WeaponItemId);
			var weaponEntityComponent = itemsHelper.GetWeapon(weaponEntity);
			var weaponNextLevelTemplate = context.GameData.FindWeaponLevelTemplate(weaponEntityComponent.Level);
			var weaponUpgradeCost = itemsHelper.GetWeaponUpgradeCost(weaponNextLevelTemplate, IsPaid);
			Items.SubtractCost(weaponUpgradeCost, context);
			// NextDouble gives a roll in [0, 1). With IsPaid the chance is 1, so the roll always
			// passes. Otherwise, with an UpgradeChance of 0.3, a roll of 0.3 passes because the
			// test is <=, while a roll of 0.31 fails and leaves Level unchanged.
			float chanceRoll = (float)random.NextDouble();
			float successChance = IsPaid ? 1F : weaponNextLevelTemplate.UpgradeChance;
			var successfullyUpgraded = chanceRoll <= successChance;
			var initialWeaponLevel = weaponEntityComponent.Level;
			if (successfullyUpgraded) {
				weaponEntityComponent.Level++;
			}

			// The event gets the level before and after the attempt, so equal values mean the roll
			// failed. It also gets the absolute value of the template's WeaponPartsForUpgrade, the
			// cost, the roll and the chance.
			context.Events.Add(new WeaponUpgradedEvent(WeaponItemId, weaponEntityComponent.TemplateId, initialWeaponLevel, weaponEntityComponent.Level, Math.Abs(weaponNextLevelTemplate.WeaponPartsForUpgrade), weaponUpgradeCost, chanceRoll, successChance, successfullyUpgraded));
		}

		public override string ToString() {
			return $"{RemoveCommandSuffix(GetType().Name)}, Weapon Id: {WeaponItemId}, Is Paid: {IsPaid}.";
		}
	}
}
