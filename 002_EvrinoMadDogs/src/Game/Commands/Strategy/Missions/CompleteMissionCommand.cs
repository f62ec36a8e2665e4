/*
 * Finishes a started mission from a MissionResult: it stops the mission entity, frees its car,
 * playcards and items, and consumes used utility items. It then builds a reward and a cost before
 * granting them. A victory adds drops rolled from the mission template, and a Multiplayer victory
 * also adds a case from the drop sequence and possibly stars; the player's win and lose counters
 * change either way. The Raid and Singleplayer helpers run before AddReward and edit the same
 * reward object, so their changes are what the player receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions
{
	/// <summary>
	/// Command completes the mission and returns the results.
	/// </summary>
	public class CompleteMissionCommand : StrategyCommand
	{
		public string MissionTemplateId { get; set; }

		public string UniqueId { get; set; }

		public MissionResult MissionResult { get; set; }
		
		public override RequirementsBlock GetCondition()
		{
			// Both MissionTemplateId and MissionResult must be set before checks are built;
			// ToString also reads MissionResult.IsVictory.
			if (this.MissionTemplateId == null) throw new InvalidOperationException("MissionTemplateId parameter is not set.");
			if (this.MissionResult == null) throw new InvalidOperationException("MissionResult parameter is not set.");
			return new RequirementsBlock
			{
				{ Check.MissionIsExists, this.MissionTemplateId, OnCheckFailure.Stop },
				{ Check.MissionIsStarted, this.MissionTemplateId, OnCheckFailure.Continue },
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			GameRandom random = context.Random;
			var missionsHelper = context.Resolve<MissionsHelper>();
			var itemsHelper = context.Resolve<ItemsHelper>();
			Entity missionEntity = missionsHelper.Get(this.MissionTemplateId);
			missionEntity.RemoveComponent<StartedComponent>();
			missionEntity.RemoveComponent<EnabledComponent>();
			missionEntity.Refresh();
			GameData gameData = context.GameData;
			PlayerHelper playerHelper = context.Resolve<PlayerHelper>();
			PlayerComponent playerComponent = playerHelper.GetPlayer();
			MissionComponent missionComponent = missionsHelper.GetMission(missionEntity);
			MissionTemplate missionTemplate = gameData.GetMissionTemplate(missionComponent.TemplateId);
			List<int> playcardItemIds = missionComponent.PlaycardItemIds;
			OrderedSet<int> itemIds = missionComponent.ItemIds;
			int carItemId = missionComponent.CarItemId;
			// Resolved before the car's occupation is reset; CarItemId 0 means no car and gives a
			// null template.
			CarTemplate carTemplate = carItemId != 0 ? gameData.GetCarTemplate(itemsHelper.GetItem(carItemId).TemplateId) : null;
			string missionUniqueId = missionComponent.MissionUniqueId;
			int rewardStars = 0;
			// Reset instance occupation mode
			if (carItemId != 0) StrategyCommand.Items.ChangeInstanceOccupation(carItemId, Occupation.None, context);
			// Car, playcards and items all go back to Occupation.None; the lists were read from
			// the component, which is cleared only at the end.
			foreach (var playcardItemId in playcardItemIds) StrategyCommand.Items.ChangeInstanceOccupation(playcardItemId, Occupation.None, context);
			foreach (var itemId in itemIds) StrategyCommand.Items.ChangeInstanceOccupation(itemId, Occupation.None, context);
			// Remove used items
			foreach (PlaycardMissionResult playcard in this.MissionResult.Playcards)
			{
				// Result entries whose playcard item can't be found are skipped.
				Entity playcardItemEntity = itemsHelper.Find(playcard.ItemId);
				if (playcardItemEntity == null) continue;
				PlaycardComponent playcardComponent = itemsHelper.GetPlaycard(playcardItemEntity);
				// A used utility item is consumed, meaning it is unequipped from the Utility slot
				// and its instance removed, but only when the slot holds an item (id not 0).
				if (playcard.UtilityItemIsUsed && playcardComponent.UtilityItemId != 0)
				{
					var utilityItemId = StrategyCommand.Playcards.UnequipItemInSlot(playcardComponent.Id, ItemSlot.Utility, context);
					StrategyCommand.Items.RemoveInstance(utilityItemId, context);
				}
			}
			// Set on every completion, win or lose; GetMissionBonusRewardCommand sets it back to
			// false when it grants its reward.
			playerComponent.MissionBonusRewardIsReceived = true;
			var reward = new ItemsWithQuantity();
			var cost = new ItemsWithQuantity();
			// Add score and star rewards
			if (this.MissionResult.ScoreChange > 0)
			{
				// Obtained from battle result.
				int stars = this.MissionResult.ScoreChange;
				reward["Score"] = stars;
			}
			else if (this.MissionResult.ScoreChange < 0)
			{
				// Limits the loss to Score - 1: with Score 10 and ScoreChange -15, Math.Max(-15,
				// -9) stores -9.
				cost["Score"] = Math.Max(this.MissionResult.ScoreChange, -playerHelper.Score + 1);
			}
			// Add drop and points reward
			if (this.MissionResult.IsVictory)
			{
				// Each template drop is entered with its DropChance and ChooseFromAll picks the
				// winners; each picked drop adds a quantity drawn between QuantityMin and
				// QuantityMax, passed through Math.Abs.
				var sourceRewards = new MagicBag<ItemDrop>(20);
				foreach (ItemDrop itemDrop in missionTemplate.Reward)
				{
					sourceRewards.Add(itemDrop, itemDrop.DropChance);
				}
				var finalReward = sourceRewards.ChooseFromAll(context.Random);
				foreach (var itemDrop in finalReward)
				{
					reward.Increment(itemDrop.Item.Id, Math.Abs(random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1)));
				}
				
				// Add drop for sequence battle
				if(missionTemplate.Type == MissionType.Multiplayer)
				{
					// The sequence number goes up once per multiplayer win. When no sequence
					// exists for the new number it wraps to 0 and sequence 0 is used, and if that
					// is missing too, no case is given.
					playerComponent.CaseSequenceNumber++;
					var sequence = context.GameData.FindCaseDropSequence(playerComponent.CaseSequenceNumber);
					if (sequence == null)
					{
						playerComponent.CaseSequenceNumber = 0;
						sequence = context.GameData.FindCaseDropSequence(0);
					}
					if (sequence != null)
						reward.Increment(sequence.Case.Item.Id, 1);
					
					// Add star case reward
					rewardStars = CompleteMissionCommand.GetRewardStars(this.MissionResult);
					// Stars are added only when GetRewardStars returns more than 0 and the star
					// case timer has reached zero.
					TimeSpan time = playerHelper.GetTimeToStarCaseUpdate(context.Time.Ticks);
					if (rewardStars > 0 && time == TimeSpan.Zero)
					{
						reward.Increment("Star", rewardStars);
						var stars = itemsHelper.GetQuantity("Star");
						// Stars are stored up to their capacity, so the new count stops there.
						context.Events.Add(new MissionStarsEarnedEvent(stars, Math.Min(stars + rewardStars, itemsHelper.GetStorageCapacity("Star")), rewardStars));
					}
					// PVP victory
					playerComponent.PvpVictorySteak++;
					// Each win resets the matching lose counter, and each loss below resets the
					// matching win counter.
					playerComponent.PvpLoseSteak = 0;
				}
				else
				{
					// PVE victory
					playerComponent.PveVictorySteak++;
					playerComponent.PveLoseSteak = 0;
				}
			}
			else
			{
				// PVP defeat
				if (missionTemplate.Type == MissionType.Multiplayer)
				{
					playerComponent.PvpLoseSteak++;
					playerComponent.PvpVictorySteak = 0;
				}
				else
				{
					// PVE defeat
					playerComponent.PveLoseSteak++;
					playerComponent.PveVictorySteak = 0;
				}
			}
			// Include car modifiers.
			if (reward.ContainsKey("Money") && carTemplate != null)
			{
				float moneyModifier = 1.0f;
				if (Math.Abs(moneyModifier - 1) > float.Epsilon)
					reward["Money"] = (int)(reward["Money"] * moneyModifier);
			}
			// Complete mission
			switch (missionTemplate.Type)
			{
				// These run before AddReward because the raid and single helpers add to or remove
				// from the reward; Multiplayer only records the battle time as UTC ticks.
				case MissionType.Raid:
					this.CompleteRaidMission(missionEntity, missionTemplate, reward, context);
					break;
				case MissionType.Multiplayer:
					playerComponent.LastBattleTime = DateTime.UtcNow.Ticks;
					break;
				case MissionType.Singleplayer:
					this.CompleteSingleMission(missionEntity, missionTemplate, reward, context);
					break;
			}
			StrategyCommand.Items.AddReward(reward, context);
			StrategyCommand.Items.SubtractCost(cost, context, null, true);
			
			// Multiplayer results add 1 to the victory or defeat tracker value reported in the
			// completion event, and other types add 0. The event also carries reward + cost, the
			// dead playcard count, kills of playcards, and total attacks and steps.
			int missionCountsTracker = 0;
			switch (missionTemplate.Type)
			{
				case MissionType.Multiplayer:
				{
					missionCountsTracker = 1;
				}
				break;
			}
			
			// create MissionCompletedEvent event
			context.Events.Add(new MissionCompletedEvent(this.MissionTemplateId, missionUniqueId, missionTemplate.Type, this.MissionResult.IsVictory, 
					this.MissionResult.IsVictory ? 
					(int)playerHelper.EventsTracker.GetCounterValue("VictoryTracker") + missionCountsTracker : 
					(int)playerHelper.EventsTracker.GetCounterValue("DefeatTracker") + missionCountsTracker,
					reward + cost, 
					this.MissionResult.Turn, 
					this.MissionResult.Round, 
					rewardStars,
					this.MissionResult.Playcards.Count(p => p.IsDead),
					this.MissionResult.Playcards.Sum(p => p.Kills.Count(k => k.VictimIsPlaycard)),
					this.MissionResult.Playcards.Sum(p => p.Attacks),
					this.MissionResult.Playcards.Sum(p => p.Steps), 
					this.MissionResult.VictoryType));
			
			// Touch playcards
			foreach (PlaycardMissionResult playcard in this.MissionResult.Playcards)
			{
				// The killer's weapon type comes from the ranged weapon if one is set, otherwise
				// from the melee weapon, otherwise it is WeaponType.None.
				WeaponTemplate weaponTemplate = playcard.RangedWeaponTemplateId != null ? gameData.GetWeaponTemplate(playcard.RangedWeaponTemplateId) : playcard.MeleeWeaponTemplateId != null ? gameData.GetWeaponTemplate(playcard.MeleeWeaponTemplateId) : null;
				foreach (PlaycardKillResult kill in playcard.Kills)
				{
					WeaponTemplate victimWeaponTemplate = kill.VictimWeaponTemplateId != null ? gameData.GetWeaponTemplate(kill.VictimWeaponTemplateId) : null;
					// Only kills of stuff or playcards raise an event; a kill counts as same-team
					// when the victim and killer team ids match.
					if (!kill.VictimIsStuff && !kill.VictimIsPlaycard) continue;
					context.Events.Add(new MissionKillEvent(
						this.MissionResult.IsVictory, 
						playcard.TemplateId, 
						weaponTemplate != null ? weaponTemplate.Type : WeaponType.None, 
						kill.VictimTemplateId, 
						victimWeaponTemplate != null ? victimWeaponTemplate.Type : WeaponType.None,
						kill.VictimIsStuff,
						kill.VictimTeamId == kill.KillerTeamId,
						kill.KillWeaponTemplateId,
						kill.KillUtilityItemTemplateId,
						kill.KillAbilityTemplateId
					));
				}
				if (playcard.UtilityItemIsUsed)
				{
					context.Events.Add(new MissionUtilityItemUsedEvent(playcard.TemplateId, playcard.UtilityItemTemplateId));
				}
			}
			// Cleared last, after the events above are built; missionUniqueId was captured earlier
			// for the completion event.
			missionComponent.MissionUniqueId = null;
			missionComponent.CarItemId = 0;
			missionComponent.PlaycardItemIds = null;
			missionComponent.ItemIds = null;
		}

		/// <summary>
		/// Handles each started single mission that uses this mission template. It loses
		/// StartedComponent, and on a victory it also loses EnabledComponent, gains a pass and
		/// rolls its reward into the shared reward. Each match raises a SingleMissionCompleteEvent.
		/// Afterwards the mission entity is deleted and LastCompaignMissionId is set to the first
		/// unpassed, available mission, or null if there is none.
		/// </summary>
		private void CompleteSingleMission(Entity missionEntity, MissionTemplate missionTemplate, ItemsWithQuantity reward, ExecutionContext context)
		{
			var gameData = context.GameData;
			var chapterMissionHelper = context.Resolve<SingleChapterMissionHelper>();
			var random = context.Random;
			foreach (Entity singleMissionEntity in chapterMissionHelper.List())
			{
				SingleMissionComponent singleMissionComponent = singleMissionEntity.GetComponent<SingleMissionComponent>();
				if (singleMissionComponent == null || singleMissionComponent.TemplateMissionId == null || !singleMissionEntity.HasComponent<StartedComponent>()) continue;
				SingleMissionTemplate singleMissionTemplate = gameData.GetSingleMissionTemplate(singleMissionComponent.TemplateMissionId);
				if (singleMissionTemplate.Mission != missionTemplate) continue;
				if (singleMissionEntity.HasComponent<StartedComponent>()) singleMissionEntity.RemoveComponent<StartedComponent>();
				if (this.MissionResult.IsVictory)
				{
					if (singleMissionEntity.HasComponent<EnabledComponent>()) singleMissionEntity.RemoveComponent<EnabledComponent>();
					singleMissionComponent.PassedCount++;
					var chapterComponent = chapterMissionHelper.FindMissionChapter(singleMissionComponent.ChapterId);
					// A chapter is complete when its count of mission template ids equals the
					// count of its missions passed at least once; for example, 5 ids and 5 passed
					// gives true.
					chapterComponent.Complete = chapterComponent.MissionTemplateIds.Count == chapterMissionHelper.GetChapterMissions(chapterComponent.ChapterId).Count(m => m.PassedCount > 0);
					// The first pass draws from FirstReward and every later pass from
					// SecondReward.
					var missionReward = singleMissionComponent.PassedCount == 1 ? singleMissionTemplate.FirstReward : singleMissionTemplate.SecondReward;
					if (missionReward != null)
					{
						foreach (var drop in missionReward)
						{
							// A drop is skipped when the roll exceeds its DropChance.
							if (random.NextDouble() > drop.DropChance) continue;
							int quantity = random.Next(drop.QuantityMin, drop.QuantityMax + 1);
							reward.Add(drop.Item.Id, quantity);
						}
					}
				}

				singleMissionEntity.Refresh();

				context.Events.Add(new SingleMissionCompleteEvent(
					singleMissionComponent.TemplateMissionId, 
					singleMissionComponent.ChapterId, 
					singleMissionComponent.PassedCount, 
					singleMissionComponent.RequiredMissionTemplateIds.ToArray()
				));
			}
			missionEntity.Delete();
			var playerHelper = context.Resolve<PlayerHelper>();
			// A null availability result counts as unavailable through GetValueOrDefault.
			playerHelper.GetPlayer().LastCompaignMissionId = chapterMissionHelper.List()
				.Select(e => e.GetComponent<SingleMissionComponent>())
				.Where(m => m != null)
				.FirstOrDefault(m => m.PassedCount == 0 && chapterMissionHelper.IsMissionAvailable(m.ChapterId, m.TemplateMissionId).GetValueOrDefault())?.TemplateMissionId;
		}

		/// <summary>
		/// Started raid missions linked to this mission template are stopped. On a victory they are
		/// also disabled, and the reward's Score and Star entries are replaced by the raid
		/// template's own items, whose quantities are taken as absolute values. Each matched raid
		/// raises RaidMissionCompleteEvent, win or lose, and the mission entity is deleted.
		/// </summary>
		private void CompleteRaidMission(Entity missionEntity, MissionTemplate missionTemplate, ItemsWithQuantity reward, ExecutionContext context)
		{
			var gameData = context.GameData;
			var raidMissionsHelper = context.Resolve<RaidMissionsHelper>();
			foreach (var raidMissionEntity in raidMissionsHelper.List())
			{
				RaidMissionComponent raidMissionComponent = raidMissionsHelper.GetRaidMission(raidMissionEntity);
				if (raidMissionComponent.TemplateId == null || !raidMissionEntity.HasComponent<StartedComponent>()) continue;
				RaidMissionTemplate raidMissionTemplate = gameData.GetRaidMissionTemplate(raidMissionComponent.TemplateId);
				if (raidMissionTemplate.Mission != missionTemplate) continue;
				if (raidMissionEntity.HasComponent<StartedComponent>()) raidMissionEntity.RemoveComponent<StartedComponent>();
				if (this.MissionResult.IsVictory)
				{
					if (raidMissionEntity.HasComponent<EnabledComponent>()) raidMissionEntity.RemoveComponent<EnabledComponent>();
					reward.Remove("Score");
					reward.Remove("Star");
					foreach (var itemWithQuantity in raidMissionTemplate.Reward)
						reward.Add(itemWithQuantity.Item.Id, Math.Abs(itemWithQuantity.Quantity));
				}
				raidMissionEntity.Refresh();
				context.Events.Add(new RaidMissionCompleteEvent(raidMissionComponent.Tier, raidMissionComponent.TemplateId));
			}
			missionEntity.Delete();
		}

		/// <summary>
		/// On surrender the stars equal the number of surviving playcards. Otherwise 4 needs every
		/// playcard alive, every enemy dead and Round below 10. 3 needs more than half alive, every
		/// enemy dead and Round at most 10. 2 needs every enemy dead, 1 needs any enemy dead, and
		/// anything else gives 0. For example, 5 playcards with 3 alive, all enemies dead and Round
		/// 10 gives 3, since 3 &gt; 5/2 = 2.
		/// </summary>
		private static int GetRewardStars(MissionResult missionResult)
		{
			if (missionResult.VictoryType == MissionVictoryType.Surrender)
				return missionResult.Playcards.Count(p => !p.IsDead);
			int stars = 0;
			if (missionResult.Playcards.All(p => !p.IsDead) && missionResult.Enemies.All(p => p.IsDead) && missionResult.Round < 10) stars = 4;
			else if (missionResult.Playcards.Count(p => !p.IsDead) > missionResult.Playcards.Count / 2 && missionResult.Enemies.All(p => p.IsDead) && missionResult.Round <= 10) stars = 3;
			else if (missionResult.Enemies.All(p => p.IsDead)) stars = 2;
			else if (missionResult.Enemies.Any(p => p.IsDead)) stars = 1;
			return stars;
		}

		public override string ToString()
		{
			return this.RemoveCommandSuffix(this.GetType().Name) + ", Mission Template Id: " + this.MissionTemplateId + ", Is Victory?: " + this.MissionResult.IsVictory + ", " +
			       "Mission Result: " + this.MissionResult + ", Unique Id: " + this.UniqueId + ".";
		}
	}
}
