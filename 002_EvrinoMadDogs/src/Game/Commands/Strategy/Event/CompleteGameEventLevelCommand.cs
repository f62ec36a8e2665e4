/*
 * Settles a finished event-level battle on the server. It first frees the items the battle held
 * and updates any premium car used in it. On victory it grants the level reward and advances the
 * player's stage progress, including choosing the next level's enemies. It then queues completion,
 * statistics and per-playcard tracking events, and deletes the battle entity. GetCondition and
 * Commit both read BattleResult, so it must be assigned before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using MediatR;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Commands.Strategy.Battle;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Event
{
	//
	// CompleteGameEventLevelCommand
	//

	public class CompleteGameEventLevelCommand : ServerSideCommand
	{
		#region Properties

		/// <summary>
		/// Battle outcome sent with the command; GetCondition throws if it is still null, and
		/// Commit reads its map id, status, playcards and premium car.
		/// </summary>
		public BattleResult BattleResult { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Builds the preconditions for Commit: a battle must be started (Stop on failure), and the
		/// battle map should match BattleResult.MapId (Continue on failure).
		/// </summary>
		public override RequirementsBlock GetCondition()
		{
			if (BattleResult == null)
				throw new InvalidOperationException("BattleResult parameter is not set.");

			return new RequirementsBlock
			{
				{ Check.BattleIsStarted, OnCheckFailure.Stop },
				{ Check.BattleMapIs, BattleResult.MapId, OnCheckFailure.Continue }
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			// The battle entity is kept so that it can be deleted once every event has been
			// generated.
			var battleHelper = context.Resolve<BattleHelper>();
			var battleEntity = battleHelper.Get();
			var battle = battleHelper.GetBattle(battleEntity);

			// items release must be performed before events generating!
			this.ReleaseItems(battle, context);

			// The premium car is settled before rewards are added, so its shell quantities are
			// adjusted independently of the level reward.
			if (BattleResult.PremiumCar != null)
				ApplyPremiumCarResult(BattleResult.PremiumCar, context);

			var gameData = context.GameData;

			// The map id is used directly as the event level key.
			var gameEventLevel = gameData.GetEventLevel(BattleResult.MapId);

			var itemsHelper = context.Resolve<ItemsHelper>();

			var gameEventHelper = context.Resolve<GameEventHelper>();
			var currentGameEvent = gameEventHelper.FindCurrentGameEvent();

			// The event the player is currently in takes priority; otherwise the first event,
			// including unavailable ones, whose stages contain this level is used, and First
			// throws if no event contains it.
			var gameEvent = currentGameEvent != null
				? gameData.GetEvent(currentGameEvent.EventId)
				: gameData.GetEvents(excludeUnavailable: false).First(e => e.Stages.Any(l => l.Levels.Contains(gameEventLevel)));

			// The tracked current stage is used only when it belongs to the chosen event;
			// otherwise the first stage of that event listing this level is taken.
			var currentStage = currentGameEvent?.EventId == gameEvent.Id && currentGameEvent?.CurrentStage != null
				? gameData.GetEventStage(currentGameEvent.CurrentStage.StageId)
				: gameEvent.Stages.First(s => s.Levels.Contains(gameEventLevel));

			// Stays empty on defeat, so BattleCompletedEvent reports no reward.
			var reward = new ItemsWithQuantity();
			if (BattleResult.CompletionStatus == MissionCompletionStatus.Victory)
			{
				reward = gameEventLevel.UsualReward.ToItems();

				// Owning at least one of the stage's key item adds the level's extra reward on top
				// of the usual reward.
				if (itemsHelper.GetQuantity(currentStage.Key.Id) > 0)
				{
					foreach (var extraReward in gameEventLevel.ExtraReward)
						reward.Increment(extraReward.Item.Id, extraReward.Quantity);
				}

				Items.AddReward(reward, context, null, false, true);

				// Stage progress only advances on victory.
				SetParametersForGameEvent(currentGameEvent, gameEventLevel, currentStage, gameData, context);
			}

			context.Events.Add(new GameEventLevelCompletedEvent(
				gameEvent.Id,
				currentStage.Id,
				gameEventLevel.Id,
				battle.BattleRoomId,
				BattleResult.CompletionStatus,
				BattleResult.VictoryType));

			// Aggregates are summed over all playcards: dead count, kills of playcards only,
			// attacks, steps and utility uses.
			context.Events.Add(new BattleCompletedEvent(
				gameEventLevel.Id,
				battle.BattleRoomId,
				BattleResult.CompletionStatus,
				reward,
				BattleResult.Turn,
				BattleResult.Round,
				0,
				BattleResult.Playcards.Count(p => p.IsDead),
				BattleResult.Playcards.Sum(p => p.Kills.Count(k => k.VictimIsPlaycard)),
				BattleResult.Playcards.Sum(p => p.Attacks),
				BattleResult.Playcards.Sum(p => p.Steps),
				BattleResult.VictoryType,
				BattleResult.Playcards.Sum(p => p.UtilityItemUseCount))
			);

			// generate tracked events

			this.GenerateMissionTrackedEvents(context);

			// cleaning

			battleEntity.Delete();
		}

		/// <summary>
		/// Records the level as completed. If it is the stage's pending next level, it also picks
		/// the following level and its enemies. A current stage missing its entry in Stages is
		/// tolerated in both branches.
		/// </summary>
		private static void SetParametersForGameEvent(GameEventComponent currentGameEvent, EventLevel gameEventLevel, EventStage currentStage, GameData gameData, ExecutionContext context)
		{
			if (currentGameEvent == null)
				return;

			if (currentGameEvent.CurrentStage != null && currentGameEvent.NextStageLevelId == gameEventLevel.Id)
			{
				currentGameEvent.NextStageLevelId = null;
				currentGameEvent.NextStageLevelEnemyCarId = null;
				// Cleared first so that a finished stage leaves no stale enemies behind.
				currentGameEvent.NextStageLevelEnemies = new List<GameEventEnemy>(4);
				currentGameEvent.CurrentStage.CompletedEventLevels.Add(gameEventLevel.Id);

				var stageByStageId = currentGameEvent.Stages.FirstOrDefault(s => s.StageId == currentGameEvent.CurrentStage.StageId);
				stageByStageId?.CompletedEventLevels.Add(gameEventLevel.Id);

				// Ends as the 1-based position of the first uncompleted level: with levels A, B, C
				// and A, B done, index becomes 3 and C is next.
				var index = 0;

				foreach (var level in currentStage.Levels)
				{
					index += 1;
					if (currentGameEvent.CurrentStage.CompletedEventLevels.Contains(level.Id))
						continue;

					currentGameEvent.NextStageLevelId = level.Id;

					break;
				}

				// All levels completed: no next level is set, and enemies remain empty.
				if (string.IsNullOrEmpty(currentGameEvent.NextStageLevelId))
					return;

				var random = context.Resolve<GameRandom>();
				// The enemy definition is chosen by the next level's position in the stage.
				var gameEventEnemy = gameData.FindEventEnemy(index);
				var itemsHelper = context.Resolve<ItemsHelper>();
				// Player power is the sum of the four highest playcard levels: with levels 10, 8,
				// 7, 5, 3 it is 30.
				var playerPower = itemsHelper
					.ListPlaycards()
					.Select(itemsHelper.GetPlaycard)
					.OrderByDescending(p => p.Level)
					.Take(4)
					.Sum(p => p.Level);

				// Takes the smallest power threshold at or above the player's power, or the
				// largest threshold if none reaches it. With thresholds 20, 40, 60, power 30 picks
				// 40 and power 70 picks 60.
				var enemyLevel = gameEventEnemy.LevelsByPower
					.OrderBy(e => e.PlayerPower)
					.FirstOrDefault(e => e.PlayerPower >= playerPower) ?? gameEventEnemy.LevelsByPower
					.OrderByDescending(e => e.PlayerPower)
					.First();

				// Every possible enemy gets weight 1, the bag is drawn with the game random, and
				// at most four are kept.
				var chosenEnemies = currentStage.PossibleEnemies
					.ToMagicBag(p => 1d)
					.ChooseFromAll(random)
					.Take(4)
					.ToList();

				// Without possible cars, the enemy car stays null from the reset above.
				if (currentStage.PossibleEnemyCars.Any())
					currentGameEvent.NextStageLevelEnemyCarId = random.Choose(currentStage.PossibleEnemyCars).Id;

				// All chosen enemies share the single level picked from the player's power.
				currentGameEvent.NextStageLevelEnemies = chosenEnemies.Select(enemyTemplate => new GameEventEnemy
				{
					PlaycardTemplateId = enemyTemplate.Id,
					Level = enemyLevel.Level,
				}).ToList();
			}
			else
			{
				// The level was not the pending one, for example a replay, so it is only added to
				// the matching stage entry, if the player has one.
				var gameEventStage = currentGameEvent.Stages.FirstOrDefault(s => s.StageId == currentStage.Id);

				if (gameEventStage == null)
					return;

				gameEventStage.CompletedEventLevels.Add(gameEventLevel.Id);
			}
		}

		/// <summary>
		/// Queues per-playcard kill, utility and usage events, then premium car usage and kill
		/// events. Every event carries whether the battle was won and is marked as not multiplayer.
		/// </summary>
		private void GenerateMissionTrackedEvents(ExecutionContext context)
		{
			if (context == null)
				throw new ArgumentNullException("context");

			var gameData = context.GameData;

			// The attacker weapon is the ranged one if set, else the melee one, else none, which
			// is reported as WeaponType.None.
			foreach (var playcardResult in this.BattleResult.Playcards)
			{
				// generate PlaycardKillEvents

				var attackerWeaponTemplate = playcardResult.RangedWeaponTemplateId != null
					? gameData.GetWeaponTemplate(playcardResult.RangedWeaponTemplateId)
					: playcardResult.MeleeWeaponTemplateId != null
						? gameData.GetWeaponTemplate(playcardResult.MeleeWeaponTemplateId)
						: null;

				var attackerTemplate = gameData.FindPlaycardTemplate(playcardResult.TemplateId);
				var attackerDefaultSkin = attackerTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
				// The skin set is found through the template's default skin, while the skin
				// actually used is passed separately as SkinTemplateId.
				var attackerSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss => ss.Skins.Any(s => s.Id == attackerDefaultSkin?.Id));

				foreach (var killResult in playcardResult.Kills)
				{
					var victimWeaponTemplate = killResult.VictimWeaponTemplateId != null
						? gameData.GetWeaponTemplate(killResult.VictimWeaponTemplateId)
						: null;

					// track only kills of playcards and stuff
					if (killResult.VictimIsStuff == false && killResult.VictimIsPlaycard == false)
						continue;

					var victimTemplate = gameData.FindPlaycardTemplate(killResult.VictimTemplateId);
					var victimDefaultSkin = victimTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
					var victimSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss =>
						ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

					// Kills within the same team are flagged by comparing victim and killer team
					// ids; the trailing empty string marks a kill not made by a premium car.
					context.Events.Add(new BattleKillEvent(
						this.BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
						playcardResult.TemplateId,
						attackerWeaponTemplate?.Type ?? WeaponType.None,
						killResult.VictimTemplateId,
						victimWeaponTemplate?.Type ?? WeaponType.None,
						killResult.VictimIsStuff,
						killResult.VictimTeamId == killResult.KillerTeamId,
						killResult.KillWeaponTemplateId,
						killResult.KillUtilityItemTemplateId,
						killResult.KillAbilityTemplateId,
						playcardResult.SkinTemplateId,
						attackerSkinSet?.Id,
						killResult.VictimSkinTemplateId,
						victimSkinSet?.Id,
						isMultiplayerMatch: false,
						string.Empty));
				}

				// Reported only when the playcard used its utility item.
				if (playcardResult.UtilityItemIsUsed)
				{
					// generate tracked BattleUtilityItemUsedEvents
					context.Events.Add(new BattleUtilityItemUsedEvent(
						playcardResult.TemplateId,
						playcardResult.UtilityItemTemplateId,
						playcardResult.UtilityItemUseCount));
				}

				// generate BattlePlaycardUsedEvent

				context.Events.Add(new BattlePlaycardUsedEvent(
					this.BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
					isMultiplayerMatch: false,
					playcardResult.TemplateId,
					attackerWeaponTemplate?.Type ?? WeaponType.None,
					attackerWeaponTemplate?.Id,
					playcardResult.UtilityItemTemplateId,
					playcardResult.SkinTemplateId,
					attackerSkinSet?.Id,
					playcardResult.Kills?.Count ?? 0,
					playcardResult.Attacks,
					playcardResult.Steps, playcardResult.Level));
			}

			// generate tracked BattlePremiumCarUsedEvent

			if (BattleResult.PremiumCar == null)
				return;

			// Only reached when a premium car took part; a null Kills set counts as zero kills.
			context.Events.Add(new BattlePremiumCarUsedEvent(
				BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
				isMultiplayerMatch: false,
				BattleResult.PremiumCar.TemplateId,
				BattleResult.PremiumCar.Kills?.Count ?? 0,
				BattleResult.PremiumCar.UseCount,
				BattleResult.RealMoneySpent));

			// Falls back to an empty set when the car has no kills collection.
			foreach (var killResult in BattleResult.PremiumCar?.Kills ?? new OrderedSet<PlaycardKillResult>())
			{
				var victimWeaponTemplate = killResult.VictimWeaponTemplateId != null
					? gameData.GetWeaponTemplate(killResult.VictimWeaponTemplateId)
					: null;

				// track only kills of playcards and stuff
				if (killResult.VictimIsStuff == false && killResult.VictimIsPlaycard == false)
					continue;

				var victimTemplate = gameData.FindPlaycardTemplate(killResult.VictimTemplateId);
				var victimDefaultSkin = victimTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
				var victimSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss =>
					ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

				// Car kills have no attacker playcard, weapon or skin, so those fields are empty
				// and the car template id fills the last argument.
				context.Events.Add(new BattleKillEvent(
					this.BattleResult.CompletionStatus == MissionCompletionStatus.Victory,
					string.Empty,
					WeaponType.None,
					killResult.VictimTemplateId,
					victimWeaponTemplate?.Type ?? WeaponType.None,
					killResult.VictimIsStuff,
					killResult.VictimTeamId == killResult.KillerTeamId,
					killResult.KillWeaponTemplateId,
					killResult.KillUtilityItemTemplateId,
					killResult.KillAbilityTemplateId,
					string.Empty,
					string.Empty,
					killResult.VictimSkinTemplateId,
					victimSkinSet?.Id,
					isMultiplayerMatch: false,
					BattleResult.PremiumCar.TemplateId));
			}
		}

		/// <summary>
		/// Clears occupation on the battle car, the playcards and other battle items. For each
		/// playcard still present, it then re-equips its used utility item, its armor and its ammo.
		/// </summary>
		private void ReleaseItems(BattleComponent battle, ExecutionContext context)
		{
			if (battle == null)
				throw new ArgumentNullException("battle");

			if (context == null)
				throw new ArgumentNullException("context");

			var itemsHelper = context.Resolve<ItemsHelper>();

			var playcardItemIds = battle.PlaycardItemIds;
			var itemIds = battle.ItemIds;

			var battleCarItemId = battle.CarItemId;

			// A car id of 0 means the battle had no car.
			if (battleCarItemId != 0)
				Items.ChangeInstanceOccupation(battleCarItemId, Occupation.None, context);

			foreach (var itemId in playcardItemIds)
				Items.ChangeInstanceOccupation(itemId, Occupation.None, context);

			foreach (var itemId in itemIds)
				Items.ChangeInstanceOccupation(itemId, Occupation.None, context);

			foreach (var playcard in BattleResult.Playcards)
			{
				// Playcards that no longer exist are skipped.
				var playcardEntity = itemsHelper.Find(playcard.ItemId);

				if (playcardEntity == null)
					continue;

				var playcardComponent = itemsHelper.GetPlaycard(playcardEntity);

				// Utility items are re-equipped only when used in battle; armor and ammo are
				// re-equipped whenever a slot is filled.
				if (playcard.UtilityItemIsUsed && playcardComponent.UtilityItemId != 0)
					Items.ReEquipItemIfExist(playcardComponent, playcardComponent.UtilityItemId, ItemSlot.Utility, context);

				if (playcardComponent.ArmorItemId != 0)
					Items.ReEquipItemIfExist(playcardComponent, playcardComponent.ArmorItemId, ItemSlot.Armor, context);

				if (playcardComponent.AmmoItemId != 0)
					Items.ReEquipItemIfExist(playcardComponent, playcardComponent.AmmoItemId, ItemSlot.Ammo, context);
			}
		}

		/// <summary>
		/// Updates the premium car's status, squad membership and shell stock from the battle
		/// result, and may start shell recovery.
		/// </summary>
		private static void ApplyPremiumCarResult(PremiumCarResult premiumCarResult, ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var now = context.Resolve<GameTime>();
			var gameData = context.Resolve<GameData>();

			var premiumCar = itemsHelper.FindPremiumCar(premiumCarResult.ItemId);

			if (premiumCar == null)
				return;

			// Remaining shells clamp at zero: max 5 with 2 used leaves 3, and max 5 with 7 used
			// leaves 0.
			var availableShellCount = Math.Max(0, premiumCarResult.MaxShells - premiumCarResult.UseCount);

			// update premium car status
			if (premiumCar.Status == PremiumCarStatus.Trial)
			{
				// A trial car becomes unavailable after a single battle.
				premiumCar.Status = PremiumCarStatus.Unavailable;

				context.Events.Add(new PremiumCarTrialFinishedEvent(
					premiumCarResult.ItemId,
					premiumCarResult.TemplateId,
					now.Span,
					TimeSpan.FromTicks(premiumCar.TimeUntilEnd),
					premiumCar.Status.ToString(),
					PremiumCarStatus.Trial.ToString()));
			}
			else if (premiumCar.Status == PremiumCarStatus.Rented)
			{
				// TimeUntilEnd is an absolute tick time compared with the current time, so the
				// rent ends once that time has passed.
				if (premiumCar.TimeUntilEnd < now.Ticks)
				{
					premiumCar.Status = PremiumCarStatus.Unavailable;

					context.Events.Add(new PremiumCarRentFinishedEvent(
						premiumCarResult.ItemId,
						premiumCarResult.TemplateId,
						now.Span,
						TimeSpan.FromTicks(premiumCar.TimeUntilEnd),
						premiumCar.Status.ToString(),
						PremiumCarStatus.Rented.ToString()));
				}
			}

			// update premium car state
			if (premiumCar.Status == PremiumCarStatus.Unavailable)
			{
				// An unavailable car keeps no shells.
				availableShellCount = 0;

				var carComponent =
					itemsHelper.GetCar(premiumCarResult.ItemId);

				if (carComponent.IsInSquad)
				{
					// remove car from squad
					carComponent.IsInSquad = false;
					context.Events.Add(new CarRemovedFromSquadEvent(carComponent.TemplateId));

					// add another car to squad if exists
					var anotherCar = itemsHelper.ListCars()
						.Select(e => e.GetComponent<CarComponent>()).FirstOrDefault(c => c != carComponent);

					if (anotherCar != null)
					{
						anotherCar.IsInSquad = true;
						context.Events.Add(new CarAddedToSquadEvent(anotherCar.TemplateId));
					}
				}
			}

			// update premium car shells count

			var premiumShellTemplateId = gameData.PremiumCars[premiumCarResult.TemplateId].Shell.Id;
			var availableShellCountNow = itemsHelper.GetQuantity(premiumShellTemplateId);

			// The delta brings stock to the target: target 3 with 1 held adds 2, and target 0 with
			// 4 held gives -4, which goes to SubtractItem. With nothing held the delta can only be
			// positive.
			var availableShellCountDelta = availableShellCount - availableShellCountNow;

			if (availableShellCountDelta != 0)
			{
				if (availableShellCountNow > 0)
				{
					if (availableShellCountDelta > 0)
						Items.AddItem(premiumShellTemplateId, availableShellCountDelta, context, null, false, false);
					else
						Items.SubtractItem(premiumShellTemplateId, availableShellCountDelta, context, null, false);
				}
				else
				{
					Items.AddItem(premiumShellTemplateId, availableShellCountDelta, context, null, false, false);
				}
			}

			// Re-read after the adjustment so the recovery check sees the current stock.
			availableShellCountNow = itemsHelper.GetQuantity(premiumShellTemplateId);

			// start premium car shell recovery process (if not exist)

			if (premiumCar.Status == PremiumCarStatus.Rented && availableShellCountNow == 0)
			{
				// Recovery starts only for a rented car left with no shells, and not when a car
				// reloading process already involves this car's item.
				var processesHelper = context.Resolve<ProcessesHelper>();

				var shellRecoveryProcessEntity = processesHelper
					.List(ProcessType.CarReloading)
					.FirstOrDefault(process => processesHelper.GetProcess(process).InvolvedItemIds.Contains(premiumCarResult.ItemId));

				if (shellRecoveryProcessEntity == null)
				{
					var processId = processesHelper.GetNextProcessId();

					var now1 = now.Ticks;
					// Recovery of one shell ends after the configured time: now 1000 ticks plus
					// 600 gives 1600.
					var endTime1 = now1 + gameData.PremiumCars[premiumCarResult.TemplateId].OneShellRecoveryTime.Ticks;
					// ReSharper disable once InconsistentNaming
					var premiumCarShellRecoveryProcessEntity = EntityWorldUtils.CreateCarReloadingProcess(
						context.GameWorld.World,
						processId,
						premiumCarResult.ItemId,
						premiumShellTemplateId,
						now1,
						endTime1);

					var premiumCarShellRecoveryProcess =
						processesHelper.GetProcess(premiumCarShellRecoveryProcessEntity);

					// Queues a generic process start event and a car-specific reloading event.
					context.Events.Add(new ProcessStartedEvent(
						premiumCarShellRecoveryProcess.Id,
						premiumCarShellRecoveryProcess.Type,
						now1,
						endTime1,
						premiumCarShellRecoveryProcess.InvolvedItemIds.ToArray()));

					context.Events.Add(new CarReloadingProcessStartedEvent(
						premiumCarResult.TemplateId,
						premiumShellTemplateId,
						premiumCarShellRecoveryProcess.Id,
						premiumCarShellRecoveryProcess.StartTime,
						premiumCarShellRecoveryProcess.EndTime,
						now.Ticks));
				}
			}
		}

		public override string ToString()
		{
			// Gives the command name without its suffix, together with the battle result.
			return $"{this.RemoveCommandSuffix(this.GetType().Name)}, Battle Result: {this.BattleResult}.";
		}

		#endregion
	}
}
