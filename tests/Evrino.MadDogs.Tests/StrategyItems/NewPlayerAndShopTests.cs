/*
 * Checks what InitializeCommand gives a new player and how the shop commands behave: purchases
 * limited per shop period, refreshes paid in RealMoney, selling, and the free utility item
 * refreshed once per period. Each test gets a fresh StrategyWorld, so balances start at 1000 Money
 * and 50 RealMoney, and the sums in the asserts count from there.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy.Shop;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.StrategyItems
{
	public class NewPlayerAndShopTests
	{
		[Fact]
		public void NewPlayerHasTheStartingSquadAndItems()
		{
			var w = StrategyWorld.Create();
			var squad = w.Data.Global.StartingSquad;

			var playcards = new[] { squad.Playcard1, squad.Playcard2, squad.Playcard3, squad.Playcard4 };
			// Playcard1 to Playcard4 of the starting squad hold squad slots 1 to 4 in that order.
			Assert.Equal(new[] { 1, 2, 3, 4 }, playcards.Select(p => w.Items.GetPlaycard(w.PlaycardId(p.Id)).SquadOrdinalNumber));
			Assert.True(w.Items.GetCar(w.Items.ListCars(squad.Car.Id).Single()).IsInSquad);
			Assert.Equal(1000, w.Quantity("Money"));
			Assert.Equal(50, w.Quantity("RealMoney"));
			Assert.Equal(20, w.Quantity("PveEnergy"));
			Assert.Equal(1, w.World.Strategy.Player.Level);
		}

		[Fact]
		public void PurchaseSpendsItsCostAndAddsTheItemOncePerShopPeriod()
		{
			var w = StrategyWorld.Create();

			var result = w.Run(new PurchaseWeaponCommand { ShopLotId = 3, Count = 1 });

			Assert.True(result.IsSuccessful, result.Error);
			// Lot 3 costs 500 Money and gives a Shotgun at level 1.
			Assert.Equal(500, w.Quantity("Money"));
			Assert.Equal(1, w.Items.GetWeapon(w.ItemId("Shotgun")).Level);
			// Buying the same lot again in the same period is refused, with no charge.
			Assert.False(w.Run(new PurchaseWeaponCommand { ShopLotId = 3, Count = 1 }).IsSuccessful);
			Assert.Equal(500, w.Quantity("Money"));
		}

		[Fact]
		public void PurchaseThePlayerCannotAffordIsRefusedAndChangesNothing()
		{
			var w = StrategyWorld.Create();
			// World.Revision is read before the command to show that a refused command commits
			// nothing.
			var revision = w.World.Revision;

			var result = w.Run(new PurchaseCarCommand { ShopLotId = 1, Count = 1 });

			Assert.False(result.IsSuccessful);
			// The Truck lot is beyond the starting balances; nothing is added and RealMoney stays
			// 50.
			Assert.Equal(50, w.Quantity("RealMoney"));
			Assert.Empty(w.Items.ListCars("Truck"));
			Assert.Equal(revision, w.World.Revision);
		}

		[Fact]
		public void RefreshingTheShopSpendsItsCostAndLiftsThePurchaseLimit()
		{
			var w = StrategyWorld.Create();
			Assert.True(w.Run(new PurchasePlaycardCommand { ShopLotId = 2, Count = 1 }).IsSuccessful);
			Assert.False(w.Run(new PurchasePlaycardCommand { ShopLotId = 2, Count = 1 }).IsSuccessful);

			// A paid refresh lifts the limit on lot 2 within the same period.
			Assert.True(w.Run(new RefreshPlaycardShopCommand()).IsSuccessful);

			// The refresh cost 10 RealMoney; lot 2 costs 300 Money per buy (1000 to 400 over two),
			// and Bob counts 3, the starting card plus two bought.
			Assert.Equal(40, w.Quantity("RealMoney"));
			Assert.True(w.Run(new PurchasePlaycardCommand { ShopLotId = 2, Count = 1 }).IsSuccessful);
			Assert.Equal(3, w.Quantity("Bob"));
			Assert.Equal(400, w.Quantity("Money"));

			Assert.True(w.Run(new RefreshCarShopCommand()).IsSuccessful);
			Assert.True(w.Run(new RefreshTalentShopCommand()).IsSuccessful);
			Assert.True(w.Run(new RefreshWeaponShopCommand()).IsSuccessful);
			Assert.True(w.Run(new RefreshCarShopCommand()).IsSuccessful);
			// Four more refreshes at 10 each take RealMoney from 40 to 0, with the car shop
			// refreshed twice; with none left, the next refresh is refused.
			Assert.Equal(0, w.Quantity("RealMoney"));
			Assert.False(w.Run(new RefreshTalentShopCommand()).IsSuccessful);
		}

		[Fact]
		public void SoldItemIsPaidForAndRemoved()
		{
			var w = StrategyWorld.Create();
			w.Run(new PurchaseWeaponCommand { ShopLotId = 3, Count = 1 });

			var result = w.Run(new SellItemCommand { ItemId = w.ItemId("Shotgun"), Count = 1 });

			Assert.True(result.IsSuccessful, result.Error);
			// The shotgun bought for 500 Money sells back for 250.
			Assert.Equal(750, w.Quantity("Money"));
			Assert.Equal(0, w.Quantity("Shotgun"));
		}

		[Fact]
		public void FreeUtilityItemIsRefreshedOncePerPeriod()
		{
			var w = StrategyWorld.Create();
			// The shop component is fetched once, and the asserts below read this same object
			// after the commands have run.
			var shop = w.World.Strategy.Resolve<ShopHelper>().GetShop();

			Assert.True(w.Run(new RefreshFreeUtilityItemCommand()).IsSuccessful);
			Assert.Equal("Grenade", shop.LastFreeUtilityItemId);
			Assert.Equal(1, shop.FreeItems["Grenade"]);
			// A second refresh in the same period is refused; one day later it is allowed.
			Assert.False(w.Run(new RefreshFreeUtilityItemCommand()).IsSuccessful);

			w.Time = TimeSpan.FromDays(1);
			Assert.True(w.Run(new RefreshFreeUtilityItemCommand()).IsSuccessful);
		}

		[Fact]
		public void FreeUtilityItemIsTakenFromTheWeaponShopWithoutPay()
		{
			var w = StrategyWorld.Create();
			w.Run(new RefreshFreeUtilityItemCommand());
			var grenades = w.Quantity("Grenade");

			// Lot 4 sells a Grenade for 20 Money; the free one is taken as that lot.
			Assert.True(w.Run(new PurchaseWeaponCommand { ShopLotId = 4, Count = 1 }).IsSuccessful);
			Assert.Equal(grenades + 1, w.Quantity("Grenade"));
			// Money stays at 1000 because the free grenade is used in place of payment; the free
			// count drops to 0, and the grenade given carries FreeGiven and NotTradeable.
			Assert.Equal(1000, w.Quantity("Money"));
			Assert.Equal(0, w.World.Strategy.Resolve<ShopHelper>().GetShop().FreeItems["Grenade"]);
			Assert.Contains(w.Items.List("Grenade"), e => w.Items.GetItem(e).Flags == (ItemFlags.FreeGiven | ItemFlags.NotTradeable));
		}
	}
}
