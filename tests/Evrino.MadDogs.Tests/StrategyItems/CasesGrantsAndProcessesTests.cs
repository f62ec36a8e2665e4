/*
 * Runs commands against fresh strategy worlds built from the shipped game data to check star
 * cases, cases and chests that open on arrival, raw item transactions, PvE energy generation,
 * process boosting and data-version migration. Each test starts from the new player's balances
 * (1000 Money, 50 RealMoney, 20 PveEnergy) and moves the clock through StrategyWorld.Time to cross
 * cooldowns and generation periods. OpenStarCase and Inventory turn results into sorted strings,
 * so two worlds or two snapshots can be compared with one Assert.Equal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Commands.Strategy.Cases;
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Commands.Strategy.Playcards;
using Evrino.MadDogs.Game.Commands.Strategy.Player;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Tests.World;
using Xunit;

namespace Evrino.MadDogs.Tests.StrategyItems
{
	public class CasesGrantsAndProcessesTests
	{
		[Fact]
		public void StarCaseSpendsTheStarsAndTheSameSeedGivesTheSameDrop()
		{
			// Each call builds its own world and runs the same commands with the same revision
			// strings and times, so equal strings show the drop depends only on those inputs.
			var first = OpenStarCase();
			var second = OpenStarCase();

			Assert.Equal(first, second);
			Assert.Contains("Money", first);
		}

		[Fact]
		public void StarCaseOfAPlayerAboveLevel1DropsTheLevel1Slots()
		{
			var w = StrategyWorld.Create();
			// Ok throws if the level-up is refused, so the test stops before the case is opened.
			w.Grant("Experience", 100);
			w.Ok(new LevelUpCommand());
			w.Grant("Star", 10);

			// The star case has slots for level 1 only, so a level 2 player gets those.
			var result = w.Ok(new ReceiveStarCaseCommand());
			Assert.Equal(2, w.Player.Level);
			Assert.Contains("Money", result.Events.OfType<CaseWasOpenedEvent>().Single().Content.Keys);
		}

		[Fact]
		public void StarCaseIsRefusedWithoutStarsAndBeforeItsCooldown()
		{
			var w = StrategyWorld.Create();
			// A new world holds no stars, and the case is refused.
			Assert.False(w.Run(new ReceiveStarCaseCommand()).IsSuccessful);

			w.Grant("Star", 10);
			w.Time = TimeSpan.FromMinutes(5);
			Assert.True(w.Run(new ReceiveStarCaseCommand()).IsSuccessful);
			w.Grant("Star", 10);
			// 55 minutes after the first case, with 10 stars held again, the case is refused; a
			// day after the first it is allowed.
			w.Time = TimeSpan.FromHours(1);
			Assert.False(w.Run(new ReceiveStarCaseCommand()).IsSuccessful);
			w.Time = TimeSpan.FromDays(1) + TimeSpan.FromMinutes(5);
			Assert.True(w.Run(new ReceiveStarCaseCommand()).IsSuccessful);
		}

		[Fact]
		public void GrantedOpenCasesAndChestsAreOpenedAtOnce()
		{
			var w = StrategyWorld.Create();

			// GiftCase and WoodenChest are not kept as items: granting them opens them in the same
			// command, with one case event and one chest event per chest, numbered from 0.
			var result = w.Run(new ItemTransactionCommand { ItemChanges = new Dictionary<string, int> { { "GiftCase", 1 }, { "WoodenChest", 2 } } });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal("GiftCase", result.Events.OfType<CaseWasOpenedEvent>().Single().CaseTemplateId);
			Assert.Equal(new[] { 0, 1 }, result.Events.OfType<ChestWasOpenedEvent>().Select(e => e.OpeningNumber));
			// The starting 50 RealMoney plus 3 and 5 from the contents; Money starts at 1000 and
			// the contents add between 10 and 20.
			Assert.Equal(50 + 3 + 5, w.Quantity("RealMoney"));
			Assert.InRange(w.Quantity("Money"), 1010, 1020);
			Assert.Equal(0, w.Quantity("GiftCase") + w.Quantity("WoodenChest"));
		}

		[Fact]
		public void ItemTransactionAddsAndTakesItemsButNotMoreThanHeld()
		{
			var w = StrategyWorld.Create();

			// One transaction may both add and take; the origin here is Purchase, unlike the
			// GameSupport origin that Grant uses.
			var result = w.Run(new ItemTransactionCommand { ItemChanges = new Dictionary<string, int> { { "Money", 100 }, { "RealMoney", -10 } }, Origin = ItemOrigin.Purchase });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(1100, w.Quantity("Money"));
			Assert.Equal(40, w.Quantity("RealMoney"));
			// Taking 41 of the 40 held is refused as a whole, and the count stays 40.
			Assert.False(w.Run(new ItemTransactionCommand { ItemChanges = new Dictionary<string, int> { { "RealMoney", -41 } } }).IsSuccessful);
			Assert.Equal(40, w.Quantity("RealMoney"));
		}

		[Fact]
		public void PveEnergyIsGeneratedOverTimeUpToTheCapacity()
		{
			var w = StrategyWorld.Create();
			// One hour of clock time gives 26, six more than the starting 20.
			w.Time = TimeSpan.FromHours(1);

			Assert.True(w.Run(new CollectPveEnergyCommand()).IsSuccessful);
			Assert.Equal(26, w.Quantity("PveEnergy"));
			// Collecting again at the same moment is refused, since nothing has been generated
			// since.
			Assert.False(w.Run(new CollectPveEnergyCommand()).IsSuccessful);

			w.Time = TimeSpan.FromDays(1);
			Assert.True(w.Run(new CollectPveEnergyCommand()).IsSuccessful);
			// A full day would give far more, but the amount stops at the capacity of 30.
			Assert.Equal(30, w.Quantity("PveEnergy"));
		}

		[Fact]
		public void BoostSpendsItsCostAndFinishesTheProcess()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			w.Grant("Vest", 1);
			Assert.True(w.Run(new StartPlaycardEquippingCommand { PlaycardItemId = bob, EquipmentItemId = w.ItemId("Vest") }).IsSuccessful);
			var processes = w.World.Strategy.Resolve<ProcessesHelper>();
			var processId = processes.GetProcess(processes.List(ProcessType.PlaycardEquipping).Single()).Id;
			// Finishing before the equipping time has passed is refused.
			Assert.False(w.Run(new FinishPlaycardEquippingCommand { PlaycardEquippingProcessId = processId }).IsSuccessful);

			var result = w.Run(new BoostProcessCommand { ProcessId = processId });

			Assert.True(result.IsSuccessful, result.Error);
			// Since the world was made, 30 RealMoney and 50 Money have gone on the equipping and
			// its boost; after the boost the process finishes without moving the clock.
			Assert.Equal(20, w.Quantity("RealMoney"));
			Assert.Equal(950, w.Quantity("Money"));
			Assert.True(w.Run(new FinishPlaycardEquippingCommand { PlaycardEquippingProcessId = processId }).IsSuccessful);
			Assert.Contains("Vest", w.Items.GetPlaycard(bob).EquippedItems);
		}

		[Fact]
		public void BoostThePlayerCannotAffordIsRefused()
		{
			var w = StrategyWorld.Create();
			w.Grant("Vest", 1);
			// Leaves 25 RealMoney, below the 30 spent in the test above.
			w.Grant("RealMoney", -25);
			// The start result is not checked; Single below fails if no process was made.
			w.Run(new StartPlaycardEquippingCommand { PlaycardItemId = w.PlaycardId("Bob"), EquipmentItemId = w.ItemId("Vest") });
			var processes = w.World.Strategy.Resolve<ProcessesHelper>();
			var process = processes.GetProcess(processes.List(ProcessType.PlaycardEquipping).Single());

			Assert.False(w.Run(new BoostProcessCommand { ProcessId = process.Id }).IsSuccessful);
			Assert.Equal(25, w.Quantity("RealMoney"));
			// A refused boost leaves both the balance and the process flag untouched.
			Assert.False(process.IsBoosted);
		}

		[Fact]
		public void MigrationToANewDataVersionKeepsThePlayersItems()
		{
			var w = StrategyWorld.Create();
			w.Run(new Game.Commands.Strategy.Shop.PurchaseWeaponCommand { ShopLotId = 3, Count = 1 });
			var before = Inventory(w.Items);
			// The saved world is loaded with a newer copy of the shipped data.
			var newer = GameData.Load(File.ReadAllText(ShippedGameData.Path).Replace($"\"Version\": \"{w.Data.Version}\"", "\"Version\": \"2023.2.1.0\""));
			// RoundTrip gives back the reloaded world and its provider; the migration then runs
			// through a new executor on that provider, not through w.
			var (world, provider) = SaveLoadTests.RoundTrip(w.World, newer);

			// w has used r1 and r2 for InitializeCommand and the purchase, so r9 is a fresh
			// revision string.
			var result = new CommandExecutor(provider).Execute(new MigrateToNewVersionCommand(), "r9", w.Time);

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(new Version(2023, 2, 1, 0), world.GameDataVersion);
			// Ids, templates and quantities must all match, so the migration neither renumbers nor
			// drops items.
			Assert.Equal(before, Inventory(world.Strategy.Items));
		}

		private static string OpenStarCase()
		{
			var w = StrategyWorld.Create();
			w.Grant("Star", 10);
			w.Time = TimeSpan.FromMinutes(5);

			var result = w.Run(new ReceiveStarCaseCommand());

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(0, w.Quantity("Star"));
			var content = result.Events.OfType<CaseWasOpenedEvent>().Single().Content;
			// Keys are sorted so the string does not depend on the order of the content
			// dictionary.
			return string.Join(", ", content.OrderBy(i => i.Key).Select(i => i.Key + ": " + i.Value));
		}

		private static string Inventory(ItemsHelper items)
		{
			// Sorting by id makes the snapshot independent of List order in the original and the
			// reloaded world.
			return string.Join(", ", items.List().Select(items.GetItem).OrderBy(i => i.Id).Select(i => i.Id + " " + i.TemplateId + ": " + i.Quantity));
		}
	}
}
