/*
 * Settles a finished multiplayer match on the server from the supplied BattleResult. GetCondition
 * checks that the result is set and a battle is running. Commit then frees the items the battle
 * occupied, restores playcard equipment and records wounds, and settles any premium car's status
 * and shells. It then builds reward and cost sets (score, fixed rewards, case, stars, playcard
 * experience, money), scales them by subscription and league, applies them, and raises completion
 * and tracking events. The battle entity is deleted last because its room id and component are
 * still read while events are built.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands.Strategy.Battle;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using static Evrino.MadDogs.Game.Commands.Strategy.StrategyCommand.Check;

namespace Evrino.MadDogs.Game.Commands.Strategy.Multiplayer
{
	/// <summary>
	/// Every outcome of the match is taken from BattleResult; the command reads the player, items
	/// and battle through helpers resolved from the execution context.
	/// </summary>
	public sealed class CompleteMultiplayerMatchCommand : ServerSideCommand
	{
		#region Properties

		/// <summary>
		/// Must be assigned before GetCondition, Commit or ToString run, since all of them
		/// dereference it.
		/// </summary>
		public BattleResult BattleResult { get; set; }

		#endregion

		#region Base class overrides

		public override RequirementsBlock GetCondition()
		{
			// Rejects a missing result before any check is built, so the map check below never
			// reads a null result.
			if (BattleResult == null)
				throw new InvalidOperationException("BattleResult parameter is not set.");

			// Only the started-battle check uses Stop; the multiplayer and map checks are declared
			// with Continue.
			return
				new RequirementsBlock
				{
					{ BattleIsStarted, OnCheckFailure.Stop },
					{ BattleIsMultiplayerMatch, OnCheckFailure.Continue },
					{ BattleMapIs, BattleResult.MapId, OnCheckFailure.Continue }
				};
		}

		protected override void Commit(ExecutionContext context)
		{
			var items = context.Resolve<ItemsHelper>();
			var player = context.Resolve<PlayerHelper>();
			var battleHelper = context.Resolve<BattleHelper>();
			var droneHelper = context.Resolve<DroneHelper>();

			var battleEntity = battleHelper.Get();
			var battle = battleHelper.GetBattle(battleEntity);
			var gameData = context.GameData;
			var playerComponent = context.Resolve<PlayerHelper>().GetPlayer();
			// Stays 0 unless the match is a victory, and is still reported in BattleCompletedEvent
			// either way.
			var rewardStars = 0;

			// Items are released and playcard and premium car results are applied before rewards
			// are computed, so the quantity reads further down see the post-battle inventory.
			ReleaseItems(battle, context);
			ApplyPlaycardResults(context);
			if (BattleResult.PremiumCar != null)
				ApplyPremiumCarResult(BattleResult.PremiumCar, context);

			// Null when the player has no subscription; every multiplier below then falls back to
			// 1 through "?? 1".
			var subscription = player.HasSubscription ? gameData.FindSubscription(player.SubscriptionId) : null;
			var rewards = new ItemsWithQuantity();
			var costs = new ItemsWithQuantity();

			if (BattleResult.ScoreChange > 0)
			{
				var scoreChanged = BattleResult.ScoreChange;
				// Math.Round on a double rounds halves to even, e.g. a change of 15 with a
				// multiplier of 1.5 gives 22.5 and stores 22.
				scoreChanged = (int)Math.Round(scoreChanged * (subscription?.ScoreMultiplier ?? 1));
				rewards["Score"] = scoreChanged;
			}
			else if (BattleResult.ScoreChange < 0)
			{
				// Takes the milder of the loss and -(Score - 1), e.g. Score 10 and ScoreChange -20
				// store -9 rather than -20.
				costs["Score"] = Math.Max(BattleResult.ScoreChange, -player.Score + 1);
			}

			var leagueMultiplyer = 1.0f;
			var currentSeason = gameData.FindCurrentSeason();
			// "&&" binds tighter than "||", so score is dropped when there is no current season,
			// when the player has a season other than the current one, or when gang level is below
			// the requirement. A null player season passes. The league multiplier is looked up
			// only in the else branch, so it stays 1.0 whenever score is dropped.
			if (currentSeason == null || player.Season != null && player.Season != currentSeason.Id || player.GangLevel < gameData.SeasonSettings.RequiredGangLevel)
			{
				rewards.Remove("Score");
				costs.Remove("Score");
			}
			else if (!String.IsNullOrEmpty(player.League) && gameData.HasLeague(player.League))
			{
				var league = gameData.GetLeague(player.League);
				// A multiplier of zero or less is below float.Epsilon and is replaced by 1.
				leagueMultiplyer = league.MultiplayerRewardMultiplier < float.Epsilon ? 1.0f : league.MultiplayerRewardMultiplier;
			}

			if (BattleResult.CompletionStatus == MissionCompletionStatus.Victory)
			{
				// Add fixed rewards (ToItems gives quantities as removals, so their size is taken)
				foreach (var reward in gameData.BattleSettings.MultiplayerMatchRewards.ToItems())
					rewards.Increment(reward.Key, Math.Abs(reward.Value));

				// Add case reward
				var caseDropSequence = context.GameData.FindCaseDropSequence(playerComponent.CaseSequenceNumber);
				// A sequence number with no entry wraps to 0, e.g. number 5 with no entry uses
				// entry 0 and stores 1 after the increment below.
				if (caseDropSequence == null)
				{
					playerComponent.CaseSequenceNumber = 0;
					caseDropSequence = context.GameData.FindCaseDropSequence(0);
				}
				playerComponent.CaseSequenceNumber++;
				// The counter advances even when entry 0 is also missing; no case is given in that
				// case.
				if (caseDropSequence != null)
					rewards.Increment(caseDropSequence.Case.Item.Id, 1);

				// Add a star reward
				rewardStars = GetRewardStars();
				// Stars are granted only while the time to the star case update is zero; otherwise
				// rewardStars is still used for experience, money and the completion event.
				var timeToStarCaseUpdate = player.GetTimeToStarCaseUpdate(context.Time.Ticks);
				if (rewardStars > 0 && timeToStarCaseUpdate == TimeSpan.Zero)
					rewards.Increment("Star", rewardStars);

				// Make sure no more boosters is given than allowed
				if (rewards.ContainsKey("DroneCharge"))
				{
					// The drone reward is trimmed to the free maximum, e.g. owned 3, reward 4,
					// maximum 5 gives 2, while owning 6 already gives 0.
					var dronesToGive = rewards["DroneCharge"];
					var freeAllowedMaximum = droneHelper.GetMaximumQuantityForFree();
					var playerOwned = items.GetQuantity("DroneCharge");
					if (playerOwned + dronesToGive > freeAllowedMaximum)
					{
						var maxGiveUp = Math.Max(0, freeAllowedMaximum - playerOwned);
						rewards["DroneCharge"] = maxGiveUp;
					}
				}

				// Reported only when the stars are granted. The quantity is read before rewards are
				// applied below, so the new count is the old one plus rewardStars, up to the capacity.
				if (rewardStars > 0 && timeToStarCaseUpdate == TimeSpan.Zero)
				{
					var oldStarCount = items.GetQuantity("Star");
					var newStarCount = Math.Min(oldStarCount + rewardStars, items.GetStorageCapacity("Star"));
					context.Events.Add(new StarsEarnedEvent(oldStarCount, newStarCount, rewardStars));
				}

				// Add playcard experience rewards
				var playcardExperience = gameData.BattleSettings.PlaycardExperienceFormula.InvokeSafe(rewardStars);
				// Every playcard in the result gets the same experience, keyed by its TemplateId,
				// and the value is rounded up after the subscription multiplier.
				playcardExperience = (int) Math.Ceiling(playcardExperience * (subscription?.ExperienceMultiplier ?? 1));
				foreach (var playcardResult in BattleResult.Playcards)
					rewards.Increment(playcardResult.TemplateId, playcardExperience);

				// Add money reward - assumes there are no fixed money rewards for victory
				var moneyReward = (int) Math.Ceiling(gameData.BattleSettings.MultiplayerMoneyRewardFormula.InvokeSafe(rewardStars, player.GangLevel, leagueMultiplyer));

				// The buff helper and then the subscription multiplier apply only to a positive
				// reward, and the result is rounded up after the subscription step.
				if (moneyReward > 0)
				{
					var buffHelper = context.Resolve<BuffHelper>();
					moneyReward = buffHelper.GetMultiplayerMoneyReward(moneyReward);
					moneyReward = (int) Math.Ceiling(moneyReward * (subscription?.MoneyMultiplier ?? 1));

					rewards.Increment("Money", moneyReward);
				}
				// A victory resets the loss streak counter and a defeat resets the victory streak
				// counter; any other status touches neither.
				player.EventsTracker.ResetCounterValue("PvpLoseSteak");
			}
			else if (BattleResult.CompletionStatus == MissionCompletionStatus.Defeat)
			{
				player.EventsTracker.ResetCounterValue("PvpVictorySteak");
			}

			// Recorded as a positive cost whatever the sign is on input, though only values above
			// zero get here.
			if (BattleResult.RealMoneySpent > 0)
				costs.Increment("RealMoney", Math.Abs(BattleResult.RealMoneySpent));

			// Uses wall-clock UTC ticks from DateTime.UtcNow, not context.Time.
			playerComponent.LastBattleTime = DateTime.UtcNow.Ticks;
			playerComponent.MultiplayerBonusRewardIsAvailable = true;

			// Rewards are applied before costs, after all reward adjustments above are final.
			Items.AddReward(rewards, context);
			Items.SubtractCost(costs, context, null, true);

			context.Events.Add(new MultiplayerMatchCompletedEvent(BattleResult.MapId, battle.BattleRoomId, BattleResult.CompletionStatus, BattleResult.VictoryType));
			// Rewards and costs go into one combined set. Kills are counted only where the victim
			// is a playcard, and deaths count the player's dead playcards.
			context.Events.Add(new BattleCompletedEvent(
				BattleResult.MapId,
				battle.BattleRoomId,
				BattleResult.CompletionStatus,
				rewards + costs,
				BattleResult.Turn,
				BattleResult.Round,
				rewardStars,
				BattleResult.Playcards.Count(p => p.IsDead),
				BattleResult.Playcards.Sum(p => p.Kills.Count(k => k.VictimIsPlaycard)),
				BattleResult.Playcards.Sum(p => p.Attacks),
				BattleResult.Playcards.Sum(p => p.Steps),
				BattleResult.VictoryType,
				BattleResult.Playcards.Sum(p => p.UtilityItemUseCount)));

			// Runs while BattleResult and the context are still intact, before the battle entity
			// is removed.
			GenerateMissionTrackedEvents(context);

			// Deleted last because battle.BattleRoomId and the component were needed by the events
			// above.
			battleEntity.Delete();
		}

		/// <summary>
		/// Raises one playcard-used event per playcard, a kill event per qualifying kill, and a
		/// utility event when the utility item was used. A premium car, if present, adds its own
		/// used event and kill events.
		/// </summary>
		private void GenerateMissionTrackedEvents(ExecutionContext context)
		{
			if (context == null)
				throw new ArgumentNullException(nameof(context));

			var gameData = context.GameData;
			foreach (var playcardResult in BattleResult.Playcards)
			{
				// The ranged weapon takes precedence over the melee one; with neither, the weapon
				// type reported is WeaponType.None.
				var weaponTemplate = playcardResult.RangedWeaponTemplateId != null ? gameData.GetWeaponTemplate(playcardResult.RangedWeaponTemplateId) : playcardResult.MeleeWeaponTemplateId != null ? gameData.GetWeaponTemplate(playcardResult.MeleeWeaponTemplateId) : null;
				var playcardTemplate = gameData.FindPlaycardTemplate(playcardResult.TemplateId);
				var defaultSkin = playcardTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
				// The skin set is found from the template's default skin, not from SkinTemplateId,
				// which is reported separately.
				var playcardSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss => ss.Skins.Any(s => s.Id == defaultSkin?.Id));

				foreach (var kill in playcardResult.Kills)
				{
					var victimTemplateWeapon = kill.VictimWeaponTemplateId != null ? gameData.GetWeaponTemplate(kill.VictimWeaponTemplateId) : null;
					// Only kills of stuff or playcards are reported; the other victims are
					// skipped.
					if (!kill.VictimIsStuff && !kill.VictimIsPlaycard)
						continue;

					var victimPlaycardTemplate = gameData.FindPlaycardTemplate(kill.VictimTemplateId);
					var victimDefaultSkin = victimPlaycardTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
					var victimPlaycardSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss => ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

					// A kill counts as friendly when victim and killer team ids match; the
					// trailing empty string is where the premium car events put the car template
					// id.
					context.Events.Add(new BattleKillEvent(BattleResult.CompletionStatus == MissionCompletionStatus.Victory, playcardResult.TemplateId, weaponTemplate?.Type ?? WeaponType.None, kill.VictimTemplateId, victimTemplateWeapon?.Type ?? WeaponType.None, kill.VictimIsStuff, kill.VictimTeamId == kill.KillerTeamId, kill.KillWeaponTemplateId, kill.KillUtilityItemTemplateId, kill.KillAbilityTemplateId, playcardResult.SkinTemplateId, playcardSkinSet?.Id, kill.VictimSkinTemplateId, victimPlaycardSkinSet?.Id, true, String.Empty));
				}

				if (playcardResult.UtilityItemIsUsed)
				{
					context.Events.Add(new BattleUtilityItemUsedEvent(playcardResult.TemplateId, playcardResult.UtilityItemTemplateId, playcardResult.UtilityItemUseCount));
				}
				context.Events.Add(new BattlePlaycardUsedEvent(BattleResult.CompletionStatus == MissionCompletionStatus.Victory, true, playcardResult.TemplateId, weaponTemplate?.Type ?? WeaponType.None, weaponTemplate?.Id, playcardResult.UtilityItemTemplateId, playcardResult.SkinTemplateId, playcardSkinSet?.Id, playcardResult.Kills?.Count ?? 0, playcardResult.Attacks, playcardResult.Steps, playcardResult.Level));
			}

			// Without a premium car nothing more is reported.
			if (BattleResult.PremiumCar == null)
				return;

			context.Events.Add(new BattlePremiumCarUsedEvent(BattleResult.CompletionStatus == MissionCompletionStatus.Victory, true, BattleResult.PremiumCar.TemplateId, BattleResult.PremiumCar.Kills?.Count ?? 0, BattleResult.PremiumCar.UseCount, BattleResult.RealMoneySpent));

			foreach (var kill in BattleResult.PremiumCar?.Kills ?? new OrderedSet<PlaycardKillResult>())
			{
				var victimTemplateWeapon = kill.VictimWeaponTemplateId != null ? gameData.GetWeaponTemplate(kill.VictimWeaponTemplateId) : null;
				if (!kill.VictimIsStuff && !kill.VictimIsPlaycard)
					continue;

				var victimPlaycardTemplate = gameData.FindPlaycardTemplate(kill.VictimTemplateId);
				var victimDefaultSkin = victimPlaycardTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
				var victimPlaycardSkinSet = gameData.GetPlaycardSkinSets().FirstOrDefault(ss => ss.Skins.Any(s => s.Id == victimDefaultSkin?.Id));

				// Killer template, skin and skin set are empty strings here, because the killer is
				// the car named in the last argument.
				context.Events.Add(new BattleKillEvent(BattleResult.CompletionStatus == MissionCompletionStatus.Victory, String.Empty, WeaponType.None, kill.VictimTemplateId, victimTemplateWeapon?.Type ?? WeaponType.None, kill.VictimIsStuff, kill.VictimTeamId == kill.KillerTeamId, kill.KillWeaponTemplateId, kill.KillUtilityItemTemplateId, kill.KillAbilityTemplateId, String.Empty, String.Empty, kill.VictimSkinTemplateId, victimPlaycardSkinSet?.Id, true, BattleResult.PremiumCar.TemplateId));
			}
		}

		/// <summary>
		/// Sets the occupation of the car, the playcards and the other battle items back to None; a
		/// car id of 0 means no car was used.
		/// </summary>
		private void ReleaseItems(BattleComponent battle, ExecutionContext context)
		{
			if (battle == null)
				throw new ArgumentNullException(nameof(battle));
			if (context == null)
				throw new ArgumentNullException(nameof(context));

			var playcardItemIds = battle.PlaycardItemIds;
			var itemsIds = battle.ItemIds;
			var carItemId = battle.CarItemId;

			if (carItemId != 0)
				Items.ChangeInstanceOccupation(carItemId, Occupation.None, context);

			foreach (var itemId in playcardItemIds)
				Items.ChangeInstanceOccupation(itemId, Occupation.None, context);

			foreach (var itemId in itemsIds)
				Items.ChangeInstanceOccupation(itemId, Occupation.None, context);
		}

		/// <summary>
		/// Restores playcard equipment and, unless skipped, stores each playcard's remaining hit
		/// points as a wound with the current game time.
		/// </summary>
		private void ApplyPlaycardResults(ExecutionContext context)
		{
			if (context == null)
				throw new ArgumentNullException(nameof(context));

			var items = context.Resolve<ItemsHelper>();
			var player = context.Resolve<PlayerHelper>();

			var playerDefeated = BattleResult.CompletionStatus == MissionCompletionStatus.Defeat;
			// A defeat by surrender or technical victory counts as surrendered, which zeroes hit
			// points below.
			var playerSurrendered = playerDefeated && (BattleResult.VictoryType == MissionVictoryType.Surrender || BattleResult.VictoryType == MissionVictoryType.TechnicalVictory);
			// When the player is defeated and the VictoryTracker counter is 0, equipment is still
			// restored but no wound or event is recorded.
			var dontStoreDefeatatedPlaycards = playerDefeated && player.EventsTracker.GetCounterValue("VictoryTracker") == 0;

			var timeCreated = context.Resolve<GameTime>().Ticks;
			var playcardHitPointsHelper = context.Resolve<PlaycardHitPointsHelper>();

			foreach (var playcardResult in BattleResult.Playcards)
			{
				var entity = items.Find(playcardResult.ItemId);

				// Playcards whose item entity no longer exists are skipped entirely.
				if (entity == null)
					continue;

				var playcard = items.GetPlaycard(entity);

				// Put back weapon if they were used
				if (playcardResult.UtilityItemIsUsed && playcard.UtilityItemId != 0)
					Items.ReEquipItemIfExist(playcard, playcard.UtilityItemId, ItemSlot.Utility, context);

				// Armor and ammo are re-equipped whenever present; the utility item above only
				// when it was used.
				if (playcard.ArmorItemId != 0)
					Items.ReEquipItemIfExist(playcard, playcard.ArmorItemId, ItemSlot.Armor, context);

				if (playcard.AmmoItemId != 0)
					Items.ReEquipItemIfExist(playcard, playcard.AmmoItemId, ItemSlot.Ammo, context);

				// Placed after re-equipping so equipment is restored even when wounds are not
				// stored.
				if (dontStoreDefeatatedPlaycards)
					continue;

				var maxHitPoints = playcardHitPointsHelper.GetMaxHitPoint(playcard);
				var hitPoint = playcardResult.HitPoints;

				if (playerSurrendered)
					hitPoint = 0;

				playcardHitPointsHelper.AddWoundAfterBattle(playcardResult.ItemId, hitPoint, timeCreated);
				context.Events.Add(new PlaycardWoundedEvent(playcardResult.ItemId, playcard.TemplateId, maxHitPoints, hitPoint, playerSurrendered, true));
			}
		}

		/// <summary>
		/// Sets the premium car's shell stock to the shells left after the match. It ends trials
		/// and expired rents, swaps an unavailable car out of the squad, and starts a reloading
		/// process for a rented car left with no shells.
		/// </summary>
		private static void ApplyPremiumCarResult(PremiumCarResult premiumCarResult, ExecutionContext context)
		{
			var itemsHelper = context.Resolve<ItemsHelper>();
			var time = context.Resolve<GameTime>();
			var gameData = context.Resolve<GameData>();

			var premiumCar = itemsHelper.FindPremiumCar(premiumCarResult.ItemId);
			if (premiumCar == null)
				return;

			// For example, MaxShells 3 and UseCount 1 leave 2, and the Math.Max keeps the result
			// from going below 0.
			var shellQtyToHave = Math.Max(0, premiumCarResult.MaxShells - premiumCarResult.UseCount);
			// A trial always ends after one match, while a rent ends only when its end time is
			// already past.
			if (premiumCar.Status == PremiumCarStatus.Trial)
			{
				premiumCar.Status = PremiumCarStatus.Unavailable;
				context.Events.Add(new PremiumCarTrialFinishedEvent(premiumCarResult.ItemId, premiumCarResult.TemplateId, time.Span, TimeSpan.FromTicks(premiumCar.TimeUntilEnd), premiumCar.Status.ToString(), PremiumCarStatus.Trial.ToString()));
			}
			else if (premiumCar.Status == PremiumCarStatus.Rented && premiumCar.TimeUntilEnd < time.Ticks)
			{
				premiumCar.Status = PremiumCarStatus.Unavailable;
				context.Events.Add(new PremiumCarRentFinishedEvent(premiumCarResult.ItemId, premiumCarResult.TemplateId, time.Span, TimeSpan.FromTicks(premiumCar.TimeUntilEnd), premiumCar.Status.ToString(), PremiumCarStatus.Rented.ToString()));
			}

			// An unavailable car keeps no shells, whichever branch above made it so.
			if (premiumCar.Status == PremiumCarStatus.Unavailable)
			{
				shellQtyToHave = 0;
				var car = itemsHelper.GetCar(premiumCarResult.ItemId);
				if (car.IsInSquad)
				{
					car.IsInSquad = false;
					context.Events.Add(new CarRemovedFromSquadEvent(car.TemplateId));
					// The first listed car other than the unavailable one replaces it in the squad.
					var nextCar = itemsHelper.ListCars().Select(e => e.GetComponent<CarComponent>()).FirstOrDefault(c => c != car);
					if (nextCar != null)
					{
						nextCar.IsInSquad = true;
						context.Events.Add(new CarAddedToSquadEvent(nextCar.TemplateId));
					}
				}
			}

			var shellItemId = gameData.PremiumCars[premiumCarResult.TemplateId].Shell.Id;
			var hasItem = itemsHelper.GetQuantity(shellItemId);
			// The delta is the target minus the current stock, e.g. a target of 2 with 3 held
			// gives -1 for SubtractItem; with nothing held the delta is the target, so it can only
			// be added.
			var itemDelta = shellQtyToHave - hasItem;
			if (itemDelta != 0)
			{
				if (hasItem > 0)
				{
					if (itemDelta > 0)
					{
						Items.AddItem(shellItemId, itemDelta, context);
					}
					else
					{
						Items.SubtractItem(shellItemId, itemDelta, context);
					}
				}
				else
				{
					Items.AddItem(shellItemId, itemDelta, context);
				}
			}
			// Read again because the adjustment above may have changed the stock.
			hasItem = itemsHelper.GetQuantity(shellItemId);
			if (premiumCar.Status == PremiumCarStatus.Rented && hasItem == 0)
			{
				var processesHelper = context.Resolve<ProcessesHelper>();
				var carReloadingProcess = processesHelper.List(ProcessType.CarReloading).FirstOrDefault(process => processesHelper.GetProcess(process).InvolvedItemIds.Contains(premiumCarResult.ItemId));
				// A new process is started only when no reloading process already involves this
				// car.
				if (carReloadingProcess == null)
				{
					var workProcessId = processesHelper.GetNextProcessId();
					var timeBegin = time.Ticks;
					// The process ends after one shell's recovery time from now.
					var timeEnd = timeBegin + gameData.PremiumCars[premiumCarResult.TemplateId].OneShellRecoveryTime.Ticks;
					var carReloading = EntityWorldUtils.CreateCarReloadingProcess(context.GameWorld.World, workProcessId, premiumCarResult.ItemId, shellItemId, timeBegin, timeEnd);
					var carReloadingComponent = processesHelper.GetProcess(carReloading);

					context.Events.Add(new ProcessStartedEvent(carReloadingComponent.Id, carReloadingComponent.Type, timeBegin, timeEnd, carReloadingComponent.InvolvedItemIds.ToArray()));
					context.Events.Add(new CarReloadingProcessStartedEvent(premiumCarResult.TemplateId, shellItemId, carReloadingComponent.Id, carReloadingComponent.StartTime, carReloadingComponent.EndTime, time.Ticks));

				}
			}
		}

		/// <summary>
		/// With a Surrender victory type the stars are the number of surviving playcards.
		/// Otherwise: 4 when all playcards live, all enemies are dead and Round is below 10; 3 when
		/// more than half live (integer division, so 3 of 5), all enemies are dead and Round is at
		/// most 10; 2 when all enemies are dead; 1 when any enemy is dead; else 0. An empty enemy
		/// list satisfies All, so it yields at least 2.
		/// </summary>
		private int GetRewardStars()
		{
			if (BattleResult.VictoryType == MissionVictoryType.Surrender)
				return BattleResult.Playcards.Count(p => !p.IsDead);

			var starsReward = 0;
			if (BattleResult.Playcards.Count(p => !p.IsDead) == BattleResult.Playcards.Count && BattleResult.Enemies.All(p => p.IsDead) && BattleResult.Round < 10)
				starsReward = 4;
			else if (BattleResult.Playcards.Count(p => !p.IsDead) > BattleResult.Playcards.Count / 2 && BattleResult.Enemies.All(p => p.IsDead) && BattleResult.Round <= 10)
				starsReward = 3;
			else if (BattleResult.Enemies.All(p => p.IsDead))
				starsReward = 2;
			else if (BattleResult.Enemies.Any(p => p.IsDead))
				starsReward = 1;

			return starsReward;
		}

		/// <summary>
		/// Includes the map id, the completion status and BattleResult's own text.
		/// </summary>
		public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}, Map Id: {BattleResult.MapId}, Status?: {BattleResult.CompletionStatus}, " +
											 $"Mission Result: {BattleResult}.";

		#endregion
	}
}
