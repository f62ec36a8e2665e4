/*
 * Static predicates that strategy commands use to gate actions on the shop, items, achievements,
 * campaign missions, battles, levels, tournaments, roulette, leagues, seasons and split tests.
 * Each check pulls what it needs from the service provider (GameData for static definitions,
 * helper classes for the player's live state) and reads state without changing it. A bool? result
 * lets several checks return null when something they depend on cannot be found, such as the
 * mission, the running battle, an item or the next level template, so that case stays separate
 * from a plain false. Some checks delegate the final cost test to HasEnoughItems in the same Check
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public abstract partial class StrategyCommand : Command
	{
		public static partial class Check
		{
			/// <summary>
			/// True when the shop's ActiveSpecialOffers has no key for this offer id, so an offer
			/// that is already running is rejected.
			/// </summary>
			public static bool? SpecialOfferIsNotActive(IServiceProvider serviceProvider, string specialOfferId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var shopComponent = serviceProvider.Resolve<ShopHelper>().GetShop();
				return !shopComponent.ActiveSpecialOffers.ContainsKey(specialOfferId);
			}

			/// <summary>
			/// True when GameData can find an item template with this id; FindItemTemplate
			/// returning null is treated as "does not exist".
			/// </summary>
			public static bool? ItemTemplateIsExist(IServiceProvider serviceProvider, string itemTemplateId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				return gameData.FindItemTemplate(itemTemplateId) != null;
			}

			public static bool? InAppPurchaseIsExist(IServiceProvider serviceProvider, string inAppPurchaseId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				return gameData.FindInAppPurchase(inAppPurchaseId) != null;
			}

			/// <summary>
			/// Matches the promo code against the player's UsedPromoCodes collection, so a code
			/// passes only until it is recorded there.
			/// </summary>
			public static bool? IsPromoCodeNotUsed(IServiceProvider serviceProvider, string promoCode)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
				var playerComponent = serviceProvider.Resolve<PlayerHelper>().GetPlayer();

				return !playerComponent.UsedPromoCodes.Contains(promoCode);
			}

			/// <summary>
			/// Adds up Quantity over every listed item, so whole stacks count: items holding 2 and
			/// 3 give 5, which passes when TalentTransmutationCount is 5. An id listed twice is
			/// counted twice, and an empty list gives 0.
			/// </summary>
			public static bool? TalentsQuantityEnoughToTransmute(IServiceProvider serviceProvider,
				IEnumerable<int> itemIds)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

				var itemsCount = 0;
				foreach (var itemId in itemIds)
				{
					var item = itemsHelper.GetItem(itemId);
					itemsCount += item.Quantity;
				}

				return itemsCount >= gameData.Global.TalentTransmutationCount;
			}

			/// <summary>
			/// An achievement counts as not complete while AchievementCompletionDates has no entry
			/// for its id.
			/// </summary>
			public static bool? IsAchievementNotComplete(IServiceProvider serviceProvider, string achievementId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var playerHelper = serviceProvider.Resolve<PlayerHelper>();

				return !playerHelper.AchievementCompletionDates.ContainsKey(achievementId);
			}

			/// <summary>
			/// Compares the player's counter with the achievement's CountToComplete: a counter of 7
			/// against 10 gives false, and 10 or more gives true.
			/// </summary>
			public static bool? IsAchievementCanBeCompleted(IServiceProvider serviceProvider, string achievementId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				var playerHelper = serviceProvider.Resolve<PlayerHelper>();
				var achievement = gameData.GetAchievement(achievementId);
				var achievementCounterValue = playerHelper.GetAchievementCounterValue(achievementId);

				return achievementCounterValue >= achievement.CountToComplete;
			}

			public static bool? CampaignMissionIsExists(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				// A null id gives false before GameData is resolved.
				if (campaignMissionId == null) return false;

				var gameData = serviceProvider.Resolve<GameData>();

				return gameData.HasCampaignMission(campaignMissionId);
			}

			/// <summary>
			/// Three outcomes: false for a null id, null when game data has no such mission,
			/// otherwise whether CampaignHelper's list of available missions contains that mission
			/// object.
			/// </summary>
			public static bool? CampaignMissionIsAvailable(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				if (campaignMissionId == null) return false;

				var gameData = serviceProvider.Resolve<GameData>();
				var campaignMission = gameData.FindCampaignMission(campaignMissionId);
				if (campaignMission == null) return null;

				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var availableCampaignMissions = campaignHelper.GetAvailableMissions();

				return availableCampaignMissions.Contains(campaignMission);
			}

			/// <summary>
			/// A campaign with no progress entity counts as fully collected (true). Otherwise, if
			/// the last completed mission is "m3" and the last awarded one is "m2", a reward is
			/// still pending and the result is false. It is also true when nothing has been
			/// completed yet.
			/// </summary>
			public static bool? AllCampaignRewardsIsCollected(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				if (campaignMissionId == null) return false;

				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var campaignEntity = campaignHelper.Find(campaignMissionId);
				if (campaignEntity == null) return true;

				var campaignComponent = campaignHelper.GetCampaign(campaignEntity);

				return campaignComponent.LastCompletedMissionId == campaignComponent.LastAwardedMissionId ||
						string.IsNullOrEmpty(campaignComponent.LastCompletedMissionId);
			}

			public static bool? CampaignMissionIsTutorial(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				// Unlike the other campaign checks, a null or empty id throws here instead of
				// returning false.
				if (string.IsNullOrEmpty(campaignMissionId)) throw new ArgumentException("string is null or empty", nameof(campaignMissionId));

				var gameData = serviceProvider.Resolve<GameData>();
				var campaignMission = gameData.FindCampaignMission(campaignMissionId);
				// Null marks an unknown mission, so callers can tell it apart from a known mission
				// that is simply not in TutorialCampaignMissions.
				if (campaignMission == null) return null;

				return gameData.TutorialSettings.TutorialCampaignMissions.Contains(campaignMission);
			}

			/// <summary>
			/// Returns null when the mission, any chosen playcard, or the car cannot be resolved to
			/// an entity with the matching component. Otherwise it requires all of the following:
			/// the chosen cards cover the mission's required playcard templates, the car matches
			/// any required car, the gang level is high enough, the mission is not the last one
			/// won, and the last win has already been rewarded.
			/// </summary>
			public static bool? CanStartCampaignMission(IServiceProvider serviceProvider, string campaignMissionId,
				List<int> playcardItemIds, int carItemId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				if (string.IsNullOrEmpty(campaignMissionId)) throw new ArgumentException("string is null or empty", nameof(campaignMissionId));

				var gameData = serviceProvider.Resolve<GameData>();
				var campaignMission = gameData.FindCampaignMission(campaignMissionId);
				if (campaignMission == null) return null;

				// These stay null when the player has no campaign entity, so the last two
				// conditions pass on first play: null differs from the mission id, and null equals
				// null.
				string lastWinMissionId = null;
				string lastAwardedMissionId = null;
				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var campaignEntity = campaignHelper.Find(campaignMissionId);
				if (campaignEntity != null)
				{
					var campaignComponent = campaignHelper.GetCampaign(campaignEntity);
					lastWinMissionId = campaignComponent.LastCompletedMissionId;
					lastAwardedMissionId = campaignComponent.LastAwardedMissionId;
				}

				var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
				// ConvertAll keeps a null for each id that Find cannot resolve, so the next check
				// can reject the whole selection.
				var playcardEntities = playcardItemIds.ConvertAll<Entity>(itemsHelper.Find);
				var carEntity = itemsHelper.Find(carItemId);

				if (playcardEntities.Any(e => e == null || !e.HasComponent<PlaycardComponent>())) return null;

				if (carEntity == null || !carEntity.HasComponent<CarComponent>()) return null;

				// Template ids go into an ordinal set, so duplicates collapse. A required list
				// that names one template twice is met by a single card of that template.
				var playcardTemplateIds = new HashSet<string>(playcardEntities.Select(itemsHelper.GetPlaycard)
						.Select(p => p.TemplateId),
					StringComparer.Ordinal);
				var carTemplateId = itemsHelper.GetCar(carItemId).TemplateId;

				var playerHelper = serviceProvider.Resolve<PlayerHelper>();

				// For example, a mission needing gang level 3 with a player at level 2 fails here
				// even if every card and the car match.
				return campaignMission.RequiredPlaycards.All(template => playcardTemplateIds.Contains(template.Id))
						&& (campaignMission.RequiredCar == null || campaignMission.RequiredCar.Item.Id == carTemplateId)
						&& campaignMission.RequiredGangLevel <= playerHelper.GangLevel
						&& lastWinMissionId != campaignMissionId
						&& lastAwardedMissionId == lastWinMissionId;
			}

			/// <summary>
			/// Gives false for a null id or missing campaign progress; otherwise checks membership
			/// in CompletedMissionIds, not just the last completion.
			/// </summary>
			public static bool? CampaignMissionIsCompleted(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				if (campaignMissionId == null) return false;

				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var campaignEntity = campaignHelper.Find(campaignMissionId);
				if (campaignEntity == null) return false;

				var campaignComponent = campaignHelper.GetCampaign(campaignEntity);
				return campaignComponent.CompletedMissionIds.Contains(campaignMissionId);
			}

			public static bool? CampaignMissionHasAwaitingReward(IServiceProvider serviceProvider,
				string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				// A missing id or missing campaign progress both mean there is nothing awaiting,
				// so false is returned rather than null.
				if (campaignMissionId == null) return false;

				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var campaignEntity = campaignHelper.Find(campaignMissionId);
				if (campaignEntity == null) return false;

				var campaignComponent = campaignHelper.GetCampaign(campaignEntity);
				// True when this mission was completed and the last awarded mission is a different
				// one.
				return campaignComponent.CompletedMissionIds.Contains(campaignMissionId) &&
						campaignComponent.LastAwardedMissionId != campaignMissionId;
			}

			/// <summary>
			/// True only for the single mission stored as LastCompletedMissionId; earlier
			/// completions give false.
			/// </summary>
			public static bool? CampaignMissionIsLatsCompleted(IServiceProvider serviceProvider, string campaignMissionId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				if (campaignMissionId == null) return false;

				var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
				var campaignEntity = campaignHelper.Find(campaignMissionId);
				if (campaignEntity == null) return false;

				var campaignComponent = campaignHelper.GetCampaign(campaignEntity);
				return campaignComponent.LastCompletedMissionId == campaignMissionId;
			}

			/// <summary>
			/// Exact opposite of BattleIsStarted: both rely only on whether BattleHelper.Find
			/// returns a battle entity.
			/// </summary>
			public static bool? BattleIsNotStarted(IServiceProvider serviceProvider)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var battleHelper = serviceProvider.Resolve<BattleHelper>();
				return battleHelper.Find() == null;
			}

			public static bool? BattleIsStarted(IServiceProvider serviceProvider)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var battleHelper = serviceProvider.Resolve<BattleHelper>();
				return battleHelper.Find() != null;
			}

			/// <summary>
			/// Null when no battle is running; otherwise the battle counts as multiplayer if its
			/// MapId names a multiplayer map in game data.
			/// </summary>
			public static bool? BattleIsMultiplayerMatch(IServiceProvider serviceProvider)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var battleHelper = serviceProvider.Resolve<BattleHelper>();
				var battleEntity = battleHelper.Find();
				if (battleEntity == null) return null;

				var gameData = serviceProvider.Resolve<GameData>();
				var battleComponent = battleHelper.GetBattle(battleEntity);
				return gameData.HasMultiplayerMap(battleComponent.MapId);
			}

			/// <summary>
			/// The running battle's MapId is looked up as a campaign mission id, so campaign
			/// battles are identified by their map id.
			/// </summary>
			public static bool? BattleIsCampaignMission(IServiceProvider serviceProvider)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var battleHelper = serviceProvider.Resolve<BattleHelper>();
				var battleEntity = battleHelper.Find();
				if (battleEntity == null) return null;

				var gameData = serviceProvider.Resolve<GameData>();
				var battleComponent = battleHelper.GetBattle(battleEntity);
				return gameData.HasCampaignMission(battleComponent.MapId);
			}

			public static bool? BattleMapIs(IServiceProvider serviceProvider, string mapId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				// A null mapId throws, while a missing battle gives null; the comparison itself
				// ignores case.
				if (mapId == null) throw new ArgumentNullException(nameof(mapId));

				var battleHelper = serviceProvider.Resolve<BattleHelper>();
				var battleEntity = battleHelper.Find();
				if (battleEntity == null) return null;

				var battleComponent = battleHelper.GetBattle(battleEntity);
				return string.Equals(battleComponent.MapId, mapId, StringComparison.OrdinalIgnoreCase);
			}

			public static bool? MultiplayerMapExists(IServiceProvider serviceProvider, string multiplayerMapId)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
				// A null id returns false before GameData is resolved.
				if (multiplayerMapId == null) return false;

				var gameData = serviceProvider.Resolve<GameData>();
				return gameData.HasMultiplayerMap(multiplayerMapId);
			}

			/// <summary>
			/// False whenever game data defines no multiplayer bonus reward, whatever the player's
			/// MultiplayerBonusRewardIsAvailable flag says.
			/// </summary>
			public static bool? CanGetMultiplayerMatchBonusReward(IServiceProvider serviceProvider)
			{
				if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				if(gameData.BattleSettings.MultiplayerMatchBonusReward == null) return false;

				var player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();
				return player.MultiplayerBonusRewardIsAvailable;
			}

			/// <summary>
			/// Returns null when the player is at the last defined level (no template for level +
			/// 1) or the current level's ExperienceForNextLevel is zero or negative. Example: level
			/// 4 with ExperienceForNextLevel 500 and experience 520 gives true.
			/// </summary>
			public static bool? HasEnoughExperienceToLevelUp(IServiceProvider serviceProvider)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				var playerHelper = serviceProvider.Resolve<PlayerHelper>();

				var playerLevel = playerHelper.Level;
				var playerExperience = playerHelper.Experience;

				var levelTemplate = gameData.GetLevelTemplate(playerLevel);
				var nextLevelTemplate = gameData.FindLevelTemplate(playerLevel + 1);

				if (nextLevelTemplate == null || levelTemplate.ExperienceForNextLevel <= 0) return null;

				return playerExperience >= System.Math.Abs(levelTemplate.ExperienceForNextLevel);
			}

			/// <summary>
			/// Compares tournament ids ignoring case. A player with no tournament id passes for any
			/// non-null id, and two null ids count as equal, which gives false.
			/// </summary>
			public static bool? IsNotInTournament(IServiceProvider serviceProvider, string tournamentId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();

				return !string.Equals(player.TournamentId, tournamentId, StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>
			/// Null when the tournament case or its cost is not configured. The cost quantity goes
			/// through Math.Abs, so a negative configured quantity still asks for that many items.
			/// </summary>
			public static bool? HasEnoughTournamentPointsForCase(IServiceProvider serviceProvider)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				if(gameData.TournamentSettings.TournamentCase == null || gameData.TournamentSettings.TournamentCaseCost == null) return null;

				return HasEnoughItems(serviceProvider, gameData.TournamentSettings.TournamentCaseCost.Item.Id, System.Math.Abs(gameData.TournamentSettings.TournamentCaseCost.Quantity));
			}

			/// <summary>
			/// The order of the checks decides the outcome. Default and Advertisement rolls first
			/// require betId to be the configured free bet; with no free bet configured, both give
			/// false for any non-null betId. Free rolls depend only on the free-roll count, and ads
			/// only on the ad-roll count. The remaining types fall through to the paid check, where
			/// the bet's cost is adjusted by BuffHelper and tested with HasEnoughItems.
			/// </summary>
			public static bool? CanRollRoulette(IServiceProvider serviceProvider, string betId, RouletteRollType type)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var player = serviceProvider.Resolve<PlayerHelper>();
				var gameData = serviceProvider.Resolve<GameData>();
				var buffHelper = serviceProvider.Resolve<BuffHelper>();

				if(type == RouletteRollType.Default && gameData.CasinoSettings.FreeBet?.Id != betId) return false;
				if(type == RouletteRollType.Advertisement && gameData.CasinoSettings.FreeBet?.Id != betId) return false;
				if(type == RouletteRollType.Free) return player.GetRouletteFreeRolls() > 0;
				if(type == RouletteRollType.Advertisement) return player.GetRouletteAdvertisementRolls() > 0;

				var bet = gameData.GetRouletteBet(betId);
				var rollCost = buffHelper.GetRouletteRollCost(bet.Cost.ToItems());

				return HasEnoughItems(serviceProvider, rollCost);
			}

			public static bool? PlayerSeasonIsFinished(IServiceProvider serviceProvider)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				// The player's season status is evaluated at the current UTC time, so the same
				// state can change result as time passes.
				return leagueHelper.GetPlayerSeasonStatus(DateTime.UtcNow) == PlayerSeasonStatus.Finished;
			}

			public static bool? PlayerInThisLeague(IServiceProvider serviceProvider, string leagueId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				// With no league, the null-conditional gives a null Id, so the result is true only
				// if leagueId is also null.
				return leagueHelper.PlayerLeague?.Id == leagueId;
			}

			public static bool? PlayerIsOutOfLeague(IServiceProvider serviceProvider)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				return leagueHelper.PlayerLeague == null;
			}
			
			public static bool? SeasonIsExist(IServiceProvider serviceProvider, string seasonId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();

				return gameData.HasSeason(seasonId);
			}

			public static bool? ThisIsSeasonOfPlayer(IServiceProvider serviceProvider, string seasonId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				// Compares the player's current season id with seasonId; with no season the result
				// is true only for a null seasonId.
				return leagueHelper.PlayerSeason?.Id == seasonId;
			}
			
			/// <summary>
			/// A league must exist in game data and also be listed in the player's current season.
			/// The "== true" turns a missing season or league list into false.
			/// </summary>
			public static bool? LeagueIsExist(IServiceProvider serviceProvider, string leagueId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var gameData = serviceProvider.Resolve<GameData>();
				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				return gameData.HasLeague(leagueId) && leagueHelper.PlayerSeason?.Leagues?.Any(league => league.Id == leagueId) == true;
			}
			
			public static bool? CanChangeLeagueForThisSeason(IServiceProvider serviceProvider, string seasonId)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var leagueHelper = serviceProvider.Resolve<LeagueHelper>();

				// A player with no season yet may choose a league for any season; otherwise only
				// the current season is allowed.
				return leagueHelper.PlayerSeason == null || leagueHelper.PlayerSeason.Id == seasonId;
			}
			
			public static bool? IsSeasonsUnlocked(IServiceProvider serviceProvider)
			{
				if(serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

				var playerHelper = serviceProvider.Resolve<PlayerHelper>();
				var gameData = serviceProvider.Resolve<GameData>();

				// Seasons unlock once the gang level reaches SeasonSettings.RequiredGangLevel;
				// reaching it exactly is enough.
				return playerHelper.GangLevel >= gameData.SeasonSettings.RequiredGangLevel;
			}

			public static bool? TestIsExist(IServiceProvider serviceProvider, string testId)
			{
				// A null test id throws before game data is consulted.
				if(testId == null) throw new ArgumentNullException(nameof(testId));

				var gameData = serviceProvider.Resolve<GameData>();

				return gameData.HasSplitTest(testId);
			}

			/// <summary>
			/// An unknown test makes "?.ForceEnd" null, and null == false is false, so only a found
			/// test with ForceEnd false passes.
			/// </summary>
			public static bool? TestNotForceEnd(IServiceProvider serviceProvider, string testId)
			{
				if(testId == null) throw new ArgumentNullException(nameof(testId));

				var gameData = serviceProvider.Resolve<GameData>();

				return gameData.FindSplitTest(testId)?.ForceEnd == false;
			}
		}
	}
}
