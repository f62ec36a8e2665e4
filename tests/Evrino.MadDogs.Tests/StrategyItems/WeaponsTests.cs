/*
 * Checks weapon commands: upgrading with WeaponParts, installing, removing and scrapping
 * modifications, scrapping a weapon, and trashing items. Most tests start from WorldWithShotgun, a
 * new world that has bought lot 3 and holds a level 1 Shotgun and 500 Money.
 */
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Commands.Strategy.Shop;
using Xunit;

namespace Evrino.MadDogs.Tests.StrategyItems
{
	public class WeaponsTests
	{
		[Fact]
		public void WeaponUpgradeSpendsItsCostAndStopsAtTheTopLevel()
		{
			var w = WorldWithShotgun();
			var shotgun = w.ItemId("Shotgun");
			w.Grant("WeaponParts", 15);

			var result = w.Run(new UpgradeWeaponCommand { WeaponItemId = shotgun, IsPaid = true });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(2, w.Items.GetWeapon(shotgun).Level);
			// Level 1 to 2 takes 5 parts and, because it is paid, 2 RealMoney (50 to 48).
			Assert.Equal(10, w.Quantity("WeaponParts"));
			Assert.Equal(48, w.Quantity("RealMoney"));
			Assert.True(w.Run(new UpgradeWeaponCommand { WeaponItemId = shotgun, IsPaid = true }).IsSuccessful);
			Assert.Equal(3, w.Items.GetWeapon(shotgun).Level);
			// The second upgrade used the remaining 10 parts; a third at level 3 is refused.
			Assert.False(w.Run(new UpgradeWeaponCommand { WeaponItemId = shotgun, IsPaid = true }).IsSuccessful);
			Assert.Equal(0, w.Quantity("WeaponParts"));
		}

		[Fact]
		public void WeaponUpgradeThePlayerCannotAffordIsRefused()
		{
			var w = WorldWithShotgun();
			var shotgun = w.ItemId("Shotgun");
			w.Grant("WeaponParts", 4);

			// Without IsPaid, 4 parts are short of the 5 the first upgrade uses, and nothing
			// changes.
			Assert.False(w.Run(new UpgradeWeaponCommand { WeaponItemId = shotgun }).IsSuccessful);
			Assert.Equal(1, w.Items.GetWeapon(shotgun).Level);
			Assert.Equal(4, w.Quantity("WeaponParts"));
		}

		[Fact]
		public void ModificationIsInstalledRemovedAndScrappedForItsPrice()
		{
			var w = WorldWithShotgun();
			var shotgun = w.ItemId("Shotgun");
			w.Grant("Scope", 1);

			Assert.True(w.Run(new InstallWeaponModificationCommand { WeaponItemId = shotgun, WeaponModificationItemId = w.ItemId("Scope") }).IsSuccessful);
			Assert.Contains("Scope", w.Items.GetWeapon(shotgun).WeaponModificationTemplateIds);
			// Installing costs 50 Money (500 to 450) and takes the Scope out of the inventory.
			Assert.Equal(450, w.Quantity("Money"));
			Assert.Equal(0, w.Quantity("Scope"));

			Assert.True(w.Run(new RemoveWeaponModificationCommand { WeaponItemId = shotgun, WeaponModificationTemplateId = "Scope", IsPaid = true }).IsSuccessful);
			Assert.Empty(w.Items.GetWeapon(shotgun).WeaponModificationTemplateIds);
			// A paid removal costs 5 RealMoney and returns the Scope.
			Assert.Equal(45, w.Quantity("RealMoney"));
			Assert.Equal(1, w.Quantity("Scope"));

			Assert.True(w.Run(new ScrapWeaponModificationCommand { WeaponModificationItemId = w.ItemId("Scope"), Count = 1 }).IsSuccessful);
			Assert.Equal(0, w.Quantity("Scope"));
			// Scrapping one Scope gives 3 WeaponParts.
			Assert.Equal(3, w.Quantity("WeaponParts"));
		}

		[Fact]
		public void ScrappedWeaponGivesBackItsUpgradePartsLessTheTax()
		{
			var w = WorldWithShotgun();
			var shotgun = w.ItemId("Shotgun");
			w.Grant("WeaponParts", 5);
			w.Run(new UpgradeWeaponCommand { WeaponItemId = shotgun, IsPaid = true });

			var result = w.Run(new ScrapWeaponCommand { WeaponItemId = shotgun });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(0, w.Quantity("Shotgun"));
			// The upgrade used all 5 parts; scrapping the weapon returns 4 of them.
			Assert.Equal(4, w.Quantity("WeaponParts"));
		}

		[Fact]
		public void TrashedItemIsRemoved()
		{
			var w = StrategyWorld.Create();
			w.Grant("Grenade", 1);

			Assert.True(w.Run(new TrashItemCommand { ItemId = w.ItemId("Grenade") }).IsSuccessful);

			Assert.Equal(0, w.Quantity("Grenade"));
			// A playcard cannot be trashed.
			Assert.False(w.Run(new TrashItemCommand { ItemId = w.PlaycardId("Bob") }).IsSuccessful);
		}

		private static StrategyWorld WorldWithShotgun()
		{
			var w = StrategyWorld.Create();
			Assert.True(w.Run(new PurchaseWeaponCommand { ShopLotId = 3, Count = 1 }).IsSuccessful);
			return w;
		}
	}
}
