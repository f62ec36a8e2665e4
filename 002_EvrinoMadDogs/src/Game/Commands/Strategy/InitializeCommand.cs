/*
 * Sets up a new player's world on its first command. It first checks that the world revision still
 * ends with the world id and that the tick is zero. It then creates the player at level 1, the
 * starting items and squad, missions, chapters, and the shop with random seeds. It also sets the
 * gang level, the daily quest refresh time, the training slots and timers for cycle-reward lots,
 * and adds premium cars. AddItemIfNecessary adds a template only when none of it is held, so items
 * already given by the starting reward are not added twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public sealed class InitializeCommand : ServerSideCommand
	{
		#region Public Methods

		public override RequirementsBlock GetCondition()
		{
			return RequirementsBlock.Empty;
		}

		#endregion

		#region Command Implementation

		protected override void Commit(ExecutionContext context)
		{
			// World must be newly created.
			var world = context.Resolve<GameWorld>();
			var random = context.Resolve<GameRandom>();

			// Initialization goes ahead only while the revision still ends with the world's own
			// id. Any other revision is refused.
			if (!world.Revision.EndsWith(world.Id, StringComparison.OrdinalIgnoreCase))
				throw new InvalidOperationException("Initialize should be called as first user command.");

			if (context.Time.Span != TimeSpan.Zero)
				throw new InvalidOperationException("Initialize should be called at first game tick.");

			// Create player component.
			var player = EntityWorldUtils.CreatePlayer(world.World);
			var playerComponent = player.GetComponent<PlayerComponent>();
			playerComponent.Level = 1;
			playerComponent.CreationDayOfWeek = DateTime.UtcNow.DayOfWeek;
			playerComponent.CreationDate = DateTime.UtcNow.Date;
			// The event reports the move from level 0 to the level 1 just set.
			context.Events.Add(new PlayerLeveledUpEvent(0, 1, 0));

			// Put starting inventory.
			GiveStartingItems(context, random);

			// Set starting squad.
			SetSquad(context);

			// Create the missions and the chapters of the single missions.
			Missions.StartMissionCommand.CreateMissions(context);
			Single.StartSingleMissionCommand.CreateChapters(context);

			// Create shop component.
			var shop = EntityWorldUtils.CreateShop(world.World);
			var shopComponent = shop.GetComponent<ShopComponent>();
			// Each shop draws its own seed from GameRandom in turn, so the order of these Next
			// calls decides which seed each shop receives.
			shopComponent.CarShopSeed = random.Next();
			shopComponent.PlaycardShopSeed = random.Next();
			shopComponent.TalentShopSeed = random.Next();
			shopComponent.WeaponShopSeed = random.Next();
			if (shopComponent.CompletedSpecialOffers == null)
				shopComponent.CompletedSpecialOffers = new Dictionary<string, long>();
			if(shopComponent.PurchasedSpecialOfferIds == null)
				shopComponent.PurchasedSpecialOfferIds = new OrderedSet<string>();

			// Set gang level.
			playerComponent.GangLevel = context.Resolve<ItemsHelper>().GetGangLevel();


			const bool allowSkip = false;

			// Set daily quest refresh time.
			playerComponent.LastDailyQuestRefreshTime = context.Resolve<DailyQuestsHelper>()
				.GetInitLastDailyQuestRefreshTime(DateTime.UtcNow, DateTime.UtcNow.TimeOfDay);

			// Set training slots count.
			playerComponent.TrainingSlots = context.GameData.TrainingSettings.FreeSlots;


			// Set item cycle start time.
			var shopHelper = context.Resolve<ShopHelper>();
			foreach (var shopLot in context.GameData.GetShopLots(allowSkip))
			{
				// Lots of other shops, lots without a period and lots with a negative period get
				// no timer.
				if (shopLot.Shop != ShopType.CycleReward || !shopLot.CyclePeriod.HasValue || shopLot.CyclePeriod.Value.Ticks < 0)
					continue;

				shopComponent.CycleRewardTimers[shopLot.Id] = shopHelper.GetInitCycleRewardTimer(DateTime.UtcNow, DateTime.UtcNow.TimeOfDay, shopLot.CyclePeriod.Value);
			}

			//Add premium cars to server-side inventory
			var premiumCars = context.GameData.GetPremiumCars(allowSkip);
			foreach (var premiumCar in premiumCars)
			{
				// A premium car that is already held is not added again. Any other premium car is
				// added as a single unit.
				this.AddItemIfNecessary(premiumCar.Car.Id, 1, context);
			}
		}

		private void SetSquad(ExecutionContext context)
		{
			var gameWorld = context.Resolve<GameWorld>();
			var helper = gameWorld.Strategy.Items;
			var gameData = context.Resolve<GameData>();
			var squad = gameData.Global.StartingSquad;

			AddItemIfNecessary(squad.Car.Id, 1, context);
			AddItemIfNecessary(squad.Playcard1.Id, 1, context);
			AddItemIfNecessary(squad.Playcard2.Id, 1, context);
			AddItemIfNecessary(squad.Playcard3.Id, 1, context);
			AddItemIfNecessary(squad.Playcard4.Id, 1, context);

			// The starting car is ensured above, so First finds at least one instance. If several
			// are held, the first one listed becomes the squad car.
			var carEntity = helper.ListCars(squad.Car.Id).First();
			var car = helper.GetCar(carEntity);
			car.IsInSquad = true;

			context.Events.Add(new CarAddedToSquadEvent(car.TemplateId));

			// ToDictionary throws if two playcards share a template id. The lookups below map each
			// starting template to its instance and seat it in slots 1 to 4.
			var playcardComponents = helper.ListPlaycards().Select(helper.GetPlaycard).ToDictionary(p => p.TemplateId, p => p);

			Playcards.AddToSquad(playcardComponents[squad.Playcard1.Id].Id, 1, context);
			Playcards.AddToSquad(playcardComponents[squad.Playcard2.Id].Id, 2, context);
			Playcards.AddToSquad(playcardComponents[squad.Playcard3.Id].Id, 3, context);
			Playcards.AddToSquad(playcardComponents[squad.Playcard4.Id].Id, 4, context);
		}

		private void AddItemIfNecessary(string templateId, int quantity, ExecutionContext context)
		{
			var gameWorld = context.Resolve<GameWorld>();
			var helper = gameWorld.Strategy.Items;
			if (helper.GetQuantity(templateId) == 0)
				Items.AddItem(templateId, quantity, context, skipErrors: false, storeNotification: false);
		}

		private static void GiveStartingItems(ExecutionContext context, GameRandom random)
		{
			// Generate items from reward.
			var startingItems = context.GameData.Global.StartingItems.ToItems(random);

			// Add items.
			Items.AddReward(startingItems, context, skipErrors: false, storeNotification: false);
		}

		#endregion
	}
}
