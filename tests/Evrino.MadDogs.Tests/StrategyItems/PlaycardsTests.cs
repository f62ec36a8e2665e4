/*
 * Checks playcard commands on fresh StrategyWorlds: upgrading, training and training slots, talent
 * training, forgetting and transmuting, healing wounds, equipping utility items, squad slots and
 * buying equipment. Tests that need time to pass set StrategyWorld.Time and retry the completing
 * command, and running processes are found through ProcessesHelper by their type. Quantity counts
 * items by template id, so cards granted or consumed show as changes in that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Commands.Strategy.Playcards;
using Evrino.MadDogs.Game.Commands.Strategy.Player;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.StrategyItems
{
	public class PlaycardsTests
	{
		[Fact]
		public void UpgradeSpendsItsCostAndRaisesTheLevel()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			// Bob starts with 1 card; two more make 3 for the upgrade to consume.
			w.Grant("Bob", 2);

			var result = w.Run(new UpgradePlaycardCommand { PlaycardItemId = bob });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(2, w.Items.GetPlaycard(bob).Level);
			Assert.Equal(1, w.Quantity("Bob"));
			// The upgrade to level 2 takes 2 Bob cards and 100 Money and gives 10 Experience.
			Assert.Equal(900, w.Quantity("Money"));
			Assert.Equal(10, w.Quantity("Experience"));
		}

		[Fact]
		public void UpgradeIsRefusedWithoutItsCostAndAtTheTopLevel()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			w.Grant("Bob", 2);
			// Leaves 50 Money, too little for the 100 the first upgrade costs.
			w.Grant("Money", -950);

			Assert.False(w.Run(new UpgradePlaycardCommand { PlaycardItemId = bob }).IsSuccessful);
			Assert.Equal(1, w.Items.GetPlaycard(bob).Level);
			Assert.Equal(50, w.Quantity("Money"));

			w.Grant("Money", 1000);
			Assert.True(w.Run(new UpgradePlaycardCommand { PlaycardItemId = bob }).IsSuccessful);
			w.Grant("Bob", 4);
			// With 1050 Money, the upgrade to 2 costs 100 and the upgrade to 3 costs 200, leaving
			// 750.
			Assert.True(w.Run(new UpgradePlaycardCommand { PlaycardItemId = bob }).IsSuccessful);
			Assert.Equal(3, w.Items.GetPlaycard(bob).Level);
			// Level 3 is the top, so even a paid upgrade is refused and Money stays 750.
			Assert.False(w.Run(new UpgradePlaycardCommand { PlaycardItemId = bob, IsPaid = true }).IsSuccessful);
			Assert.Equal(750, w.Quantity("Money"));
		}

		[Fact]
		public void TrainingFinishesOnlyAfterItsTime()
		{
			var w = StrategyWorld.Create();
			var eva = w.PlaycardId("Eva");
			// Eva leaves the squad before her training starts.
			Assert.True(w.Run(new RemoveFromSquadCommand { PlaycardItemId = eva }).IsSuccessful);
			Assert.True(w.Run(new StartTrainingCommand { PlaycardItemId = eva }).IsSuccessful);
			var processes = w.World.Strategy.Resolve<ProcessesHelper>();
			var processId = processes.GetProcess(processes.List(ProcessType.PlaycardTraining).Single()).Id;

			w.Time = TimeSpan.FromMinutes(1);
			// One minute in, the training is not done; at two minutes it completes.
			Assert.False(w.Run(new CompleteTrainingCommand { TrainingProcessId = processId }).IsSuccessful);
			w.Time = TimeSpan.FromMinutes(2);
			Assert.True(w.Run(new CompleteTrainingCommand { TrainingProcessId = processId }).IsSuccessful);

			// Completion leaves 3 Eva cards, 997 Money (3 less than the start), and Eva free for
			// other processes.
			Assert.Equal(3, w.Quantity("Eva"));
			Assert.Equal(997, w.Quantity("Money"));
			Assert.True(PlaycardsFilter.IsNotBusy(w.Items.Get(eva)));
		}

		[Fact]
		public void UnlockingATrainingSlotSpendsItsCost()
		{
			var w = StrategyWorld.Create();

			Assert.True(w.Run(new UnlockTrainingSlotCommand()).IsSuccessful);

			// The unlock takes all 50 RealMoney and gives 2 slots; a second unlock is then
			// refused.
			Assert.Equal(2, w.World.Strategy.Player.TrainingSlots);
			Assert.Equal(0, w.Quantity("RealMoney"));
			Assert.False(w.Run(new UnlockTrainingSlotCommand()).IsSuccessful);
		}

		[Fact]
		public void TalentIsLearntAfterItsTrainingAndCanBeForgotten()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			w.Grant("Sharp", 1);

			Assert.True(w.Run(new StartTalentTrainingCommand { PlaycardItemId = bob, TalentItemId = w.ItemId("Sharp") }).IsSuccessful);
			var processes = w.World.Strategy.Resolve<ProcessesHelper>();
			var processId = processes.GetProcess(processes.List(ProcessType.TalentTraining).Single()).Id;
			// Finishing at time zero is refused; ten minutes later the talent is learnt, and 50
			// Money has been spent.
			Assert.False(w.Run(new FinishTalentTrainingCommand { TalentTrainingProcessId = processId }).IsSuccessful);
			w.Time = TimeSpan.FromMinutes(10);
			Assert.True(w.Run(new FinishTalentTrainingCommand { TalentTrainingProcessId = processId }).IsSuccessful);

			Assert.Equal(new[] { "Sharp" }, w.Items.GetPlaycard(bob).TalentTemplateIds);
			Assert.Equal(950, w.Quantity("Money"));
			Assert.True(w.Run(new ForgetTalentCommand { PlaycardItemId = bob, TalentTemplateId = "Sharp" }).IsSuccessful);
			Assert.Empty(w.Items.GetPlaycard(bob).TalentTemplateIds);
		}

		[Fact]
		public void TransmutedTalentsGiveAnotherTalent()
		{
			var w = StrategyWorld.Create();
			w.Grant("Sharp", 3);

			// One item id is passed, and the Sharp count goes from 3 to 0; one Tough or Quick
			// comes back.
			var result = w.Run(new TransmuteTalentsCommand { TalentItemIds = new OrderedSet<int> { w.ItemId("Sharp") } });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Equal(0, w.Quantity("Sharp"));
			Assert.Equal(1, w.Quantity("Tough") + w.Quantity("Quick"));
		}

		[Fact]
		public void WoundedPlaycardIsHealed()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			// The wound is added directly through the helper, outside the command executor, to set
			// up the test.
			w.World.Strategy.Resolve<PlaycardHitPointsHelper>().AddWoundAfterBattle(bob, 10, 0);
			w.Grant("Medkit", 1);

			Assert.True(w.Run(new HealPlaycardCommand { PlaycardItemId = bob, FirstAidItemId = w.ItemId("Medkit") }).IsSuccessful);

			// One Medkit brings Bob to 100 PvP hit points and removes the WoundedComponent.
			Assert.Equal(100, w.World.Strategy.Resolve<PlaycardHitPointsHelper>().GetPvpHitPoints(bob));
			Assert.False(w.Items.Get(bob).HasComponent<WoundedComponent>());
			Assert.Equal(0, w.Quantity("Medkit"));
		}

		[Fact]
		public void SquadKitHealsEachPlaycardAndAWoundHealedByTimeIsRemoved()
		{
			var w = StrategyWorld.Create();
			var hitPoints = w.World.Strategy.Resolve<PlaycardHitPointsHelper>();
			var bob = w.PlaycardId("Bob");
			var ann = w.PlaycardId("Ann");
			hitPoints.AddWoundAfterBattle(bob, 10, 0);
			hitPoints.AddWoundAfterBattle(ann, 10, 0);
			w.Grant("SquadMedkit", 1);

			Assert.True(w.Run(new HealSquadCommand { PlaycardItemIds = new[] { bob, ann }.ToList(), FirstAidItemId = w.ItemId("SquadMedkit") }).IsSuccessful);
			// The squad kit raises both listed playcards to 60; the wounds stay until they are
			// removed below.
			Assert.Equal(60, hitPoints.GetPvpHitPoints(bob));
			Assert.Equal(60, hitPoints.GetPvpHitPoints(ann));

			// Removing the wound is refused at time zero and allowed 40 minutes in.
			Assert.False(w.Run(new RemoveWoundFromPlaycardsCommand { PlaycardItemIds = new[] { bob }.ToList() }).IsSuccessful);
			w.Time = TimeSpan.FromMinutes(40);
			Assert.True(w.Run(new RemoveWoundFromPlaycardsCommand { PlaycardItemIds = new[] { bob }.ToList() }).IsSuccessful);
			Assert.False(w.Items.Get(bob).HasComponent<WoundedComponent>());
		}

		[Fact]
		public void EquippingIntoATakenSlotMovesTheItemThereBack()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			w.Grant("Grenade", 2);
			w.Grant("Smoke", 1);

			Assert.True(w.Run(new EquipItemCommand { PlaycardItemId = bob, ItemId = w.ItemId("Grenade"), Slot = ItemSlot.Utility }).IsSuccessful);
			// The equipped grenade is its own item; its id is kept so it can be checked after it
			// is displaced.
			var grenade = w.Items.GetPlaycard(bob).UtilityItemId;
			// With one grenade equipped, the count read here is 1 of the 2 granted.
			Assert.Equal(1, w.Quantity("Grenade"));
			Assert.True(w.Run(new EquipItemCommand { PlaycardItemId = bob, ItemId = w.ItemId("Smoke"), Slot = ItemSlot.Utility }).IsSuccessful);

			Assert.Equal(w.ItemId("Smoke"), w.Items.GetPlaycard(bob).UtilityItemId);
			Assert.True(ItemsFilter.IsNotEquiped(w.Items.Get(grenade)));
			// Equipping Smoke into the taken slot frees the grenade, and the count is back to 2.
			Assert.Equal(2, w.Quantity("Grenade"));
			Assert.True(w.Run(new UnequipItemCommand { PlaycardItemId = bob, Slot = ItemSlot.Utility }).IsSuccessful);
			// An empty slot reads 0, and the unequipped Smoke counts as 1 again.
			Assert.Equal(0, w.Items.GetPlaycard(bob).UtilityItemId);
			Assert.Equal(1, w.Quantity("Smoke"));
		}

		[Fact]
		public void SquadSlotOutOfRangeIsRefusedAndSquadNumbersSwap()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");
			var ann = w.PlaycardId("Ann");
			var eva = w.PlaycardId("Eva");
			Assert.True(w.Run(new RemoveFromSquadCommand { PlaycardItemId = eva }).IsSuccessful);

			// Slot 5 lies outside the squad's four slots; Eva keeps 0, the value for a playcard
			// outside the squad.
			Assert.False(w.Run(new AddToSquadCommand { PlaycardItemId = eva, SquadOrdinalNumber = 5 }).IsSuccessful);
			Assert.Equal(0, w.Items.GetPlaycard(eva).SquadOrdinalNumber);
			Assert.True(w.Run(new AddToSquadCommand { PlaycardItemId = eva, SquadOrdinalNumber = 4 }).IsSuccessful);
			// Bob and Ann swap slots 1 and 2, and Eva is not touched.
			Assert.True(w.Run(new SwapSquadNumbersCommand { FirstPlaycardItemId = bob, SecondPlaycardItemId = ann }).IsSuccessful);

			Assert.Equal(2, w.Items.GetPlaycard(bob).SquadOrdinalNumber);
			Assert.Equal(1, w.Items.GetPlaycard(ann).SquadOrdinalNumber);
			Assert.Equal(4, w.Items.GetPlaycard(eva).SquadOrdinalNumber);
		}

		[Fact]
		public void BoughtEquipmentIsEquippedAtOnceWhenInstant()
		{
			var w = StrategyWorld.Create();
			var bob = w.PlaycardId("Bob");

			// The Common equipment for Slot1 is a Vest; with IsInstantEquip it is equipped in the
			// same command, for 30 RealMoney.
			var result = w.Run(new BuyPlaycardEquipmentCommand { PlaycardItemId = bob, Slot = PlaycardEquipmentSlot.Slot1, Rarity = PlaycardEquipmentRarity.Common, IsInstantEquip = true });

			Assert.True(result.IsSuccessful, result.Error);
			Assert.Contains("Vest", w.Items.GetPlaycard(bob).EquippedItems);
			Assert.Equal(20, w.Quantity("RealMoney"));
		}
	}
}
