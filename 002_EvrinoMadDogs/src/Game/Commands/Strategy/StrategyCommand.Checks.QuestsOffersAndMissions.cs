/*
 * Static requirement checks for daily quests, special offers, leagues and seasons, missions and
 * raid missions, nested in StrategyCommand.Check beside its other partial parts. Each check
 * resolves helpers, game data or game time from the service provider and answers true, false or
 * null. A null provider throws ArgumentNullException, and a null id answers false. Several checks
 * answer null instead of false when the entity they inspect cannot be found, so a caller can tell
 * a missing entity from a failed condition. Some checks delegate to other Check members, such as
 * PlayerSeasonIsFinished, IsSeasonsUnlocked and HasEnoughItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand : Command
    {
        public static partial class Check
        {
            #region Daily quests

            /// <summary>
            /// True only when an active daily quest entity with this id exists and the id is not in
            /// the player's completed list. A null completed list counts as no completed quests.
            /// </summary>
            public static bool? DailyQuestIsAvailable(IServiceProvider serviceProvider, string dailyQuestId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (dailyQuestId == null) return false;

                var player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();
                // An active quest the player has already completed is no longer available.
                return serviceProvider.Resolve<DailyQuestsHelper>().Find(dailyQuestId) != null
                    && (player.CompletedDailyQuestIds == null || !player.CompletedDailyQuestIds.Contains(dailyQuestId));
            }

            /// <summary>
            /// When neither time has been set, both are zero and the second clause alone would be
            /// false (0 &lt; 0). The zero check lets a discard happen before any refresh. Example:
            /// refresh at 1000 and discard at 1200 gives false until a later refresh moves the
            /// refresh time past 1200.
            /// </summary>
            public static bool? CouldDiscardDailyQuest(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();
                // One discard per daily refresh period: the last discard must precede the last
                // refresh, or none has been made yet.
                return player.LastDailyQuestDiscardTime == 0 || player.LastDailyQuestDiscardTime < player.LastDailyQuestRefreshTime;
            }

            #endregion

            #region Special offers (single current offer and pending queue)

            /// <summary>
            /// The current offer counts as gone once its expiration is at or before now. Example:
            /// expiration 500 and now 500 gives true.
            /// </summary>
            public static bool? HasNoCurrentSpecialOffer(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var shop = serviceProvider.Resolve<ShopHelper>().GetShop();
                // An expired current offer counts as none.
                return shop.CurrentSpecialOfferId == null || shop.CurrentSpecialOfferExpiration <= serviceProvider.Resolve<GameTime>().Ticks;
            }

            /// <summary>
            /// A null pending list and an empty one both answer false.
            /// </summary>
            public static bool? HasPendingSpecialOffer(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var shop = serviceProvider.Resolve<ShopHelper>().GetShop();
                return shop.PendingSpecialOfferIds != null && shop.PendingSpecialOfferIds.Count > 0;
            }

            public static bool? SpecialOfferIsExist(IServiceProvider serviceProvider, string specialOfferId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (specialOfferId == null) return false;

                return serviceProvider.Resolve<GameData>().HasSpecialOffer(specialOfferId);
            }

            /// <summary>
            /// Answers true only if the offer is not queued, not current and not completed, and is
            /// either repeatable or a one-time offer not yet purchased. The offer is read from game
            /// data before those tests.
            /// </summary>
            public static bool? SpecialOfferCanBeUnlocked(IServiceProvider serviceProvider, string specialOfferId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (specialOfferId == null) return false;

                var shop = serviceProvider.Resolve<ShopHelper>().GetShop();
                var specialOffer = serviceProvider.Resolve<GameData>().GetSpecialOffer(specialOfferId);

                // An offer that is queued, current or completed cannot be unlocked again, and a
                // one-time offer not after it was purchased.
                if (shop.PendingSpecialOfferIds != null && shop.PendingSpecialOfferIds.Contains(specialOfferId)) return false;
                if (shop.CurrentSpecialOfferId == specialOfferId) return false;
                if (shop.CompletedSpecialOfferIds != null && shop.CompletedSpecialOfferIds.Contains(specialOfferId)) return false;
                // A repeatable offer passes whatever the purchase history. A one-time offer fails
                // only if its id is in the purchased list, and a null purchased list counts as no
                // purchases.
                return !specialOffer.IsOneTime || shop.PurchasedSpecialOfferIds == null || !shop.PurchasedSpecialOfferIds.Contains(specialOfferId);
            }

            /// <summary>
            /// An offer with no activation condition always passes. Otherwise the condition is
            /// invoked with a requirement context built over the same service provider.
            /// </summary>
            public static bool? SpecialOfferRequirementsFulfilled(IServiceProvider serviceProvider, string specialOfferId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (specialOfferId == null) return false;

                var specialOffer = serviceProvider.Resolve<GameData>().GetSpecialOffer(specialOfferId);
                return specialOffer.ActivationCondition == null || specialOffer.ActivationCondition.Invoke(new SpecialOfferRequirementContext(serviceProvider));
            }

            #endregion

            #region League and season

            /// <summary>
            /// This check and CanSeasonNotExpired read the same PlayerSeasonIsFinished result, one
            /// as is and one negated, so for a true or false result exactly one of them passes.
            /// </summary>
            public static bool? CanSeasonExpired(IServiceProvider serviceProvider)
            {
                return PlayerSeasonIsFinished(serviceProvider);
            }

            public static bool? CanSeasonNotExpired(IServiceProvider serviceProvider)
            {
                return !PlayerSeasonIsFinished(serviceProvider);
            }

            /// <summary>
            /// The season reward is due once: the player still has the season it is for.
            /// </summary>
            public static bool? CanSeasonReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                return serviceProvider.Resolve<LeagueHelper>().PlayerSeason != null;
            }

            /// <summary>
            /// Passes exactly when IsSeasonsUnlocked does.
            /// </summary>
            public static bool? CanChangedLeague(IServiceProvider serviceProvider)
            {
                return IsSeasonsUnlocked(serviceProvider);
            }

            /// <summary>
            /// The season exists and the league, when one is given, exists and belongs to it.
            /// </summary>
            public static bool? CanSeasonCheck(IServiceProvider serviceProvider, string seasonId, string leagueId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();
                Season season;
                // A null, empty or unknown season id fails before the league is considered.
                if (string.IsNullOrEmpty(seasonId) || !gameData.TryGetSeason(seasonId, out season)) return false;
                // With no league given, an existing season is enough.
                if (string.IsNullOrEmpty(leagueId)) return true;

                // The league must exist in game data and also appear in the season's league list.
                // A null list fails. Example: league L2 with season leagues L1 and L3 gives false.
                return gameData.HasLeague(leagueId) && season.Leagues != null && season.Leagues.Any(league => league.Id == leagueId);
            }

            #endregion

            #region Missions

            /// <summary>
            /// Answers false, not null, for an unknown mission, since finding the entity is the
            /// whole question.
            /// </summary>
            public static bool? MissionIsExists(IServiceProvider serviceProvider, string missionTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionTemplateId == null) return false;

                return serviceProvider.Resolve<MissionsHelper>().Find(missionTemplateId) != null;
            }

            /// <summary>
            /// A missing mission entity answers null here and in the two started-state checks
            /// below. A found one is judged by MissionsFilter.
            /// </summary>
            public static bool? MissionIsAvailable(IServiceProvider serviceProvider, string missionTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionTemplateId == null) return false;

                var missionEntity = serviceProvider.Resolve<MissionsHelper>().Find(missionTemplateId);
                if (missionEntity == null) return null;

                return MissionsFilter.IsAvailable(missionEntity);
            }

            public static bool? MissionIsNotStarted(IServiceProvider serviceProvider, string missionTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionTemplateId == null) return false;

                var missionEntity = serviceProvider.Resolve<MissionsHelper>().Find(missionTemplateId);
                if (missionEntity == null) return null;

                return MissionsFilter.IsNotStarted(missionEntity);
            }

            public static bool? MissionIsStarted(IServiceProvider serviceProvider, string missionTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionTemplateId == null) return false;

                var missionEntity = serviceProvider.Resolve<MissionsHelper>().Find(missionTemplateId);
                if (missionEntity == null) return null;

                return MissionsFilter.IsStarted(missionEntity);
            }

            /// <summary>
            /// Compares the template type read from game data and passes when it differs from the
            /// given type.
            /// </summary>
            public static bool? MissionTypeIsNot(IServiceProvider serviceProvider, string missionTemplateId, MissionType missionType)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionTemplateId == null) return false;

                return serviceProvider.Resolve<GameData>().GetMissionTemplate(missionTemplateId).Type != missionType;
            }

            /// <summary>
            /// Only one mission may run at a time.
            /// </summary>
            public static bool? NoMissionsAreStarted(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                return !serviceProvider.Resolve<MissionsHelper>().List(MissionsFilter.IsStarted).Any();
            }

            /// <summary>
            /// With no advertising reward configured for missions the answer is false. Otherwise it
            /// returns the player's MissionBonusRewardIsReceived flag as stored.
            /// </summary>
            public static bool? CanGetMissionBonusReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();
                if (gameData.BattleSettings.AdvertisingRewardForMission == null) return false;

                return serviceProvider.Resolve<PlayerHelper>().GetPlayer().MissionBonusRewardIsReceived;
            }

            public static bool? ChapterIsExists(IServiceProvider serviceProvider, string chapterId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (chapterId == null) return false;

                return serviceProvider.Resolve<SingleChapterMissionHelper>().Find(chapterId) != null;
            }

            /// <summary>
            /// Looks the mission up within the given chapter, so the same mission id under another
            /// chapter does not count.
            /// </summary>
            public static bool? SingleMissionIsExists(IServiceProvider serviceProvider, string chapterId, string missionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (chapterId == null || missionId == null) return false;

                return serviceProvider.Resolve<SingleChapterMissionHelper>().FindSingleMissionEntity(chapterId, missionId) != null;
            }

            /// <summary>
            /// Availability is decided by SingleChapterMissionHelper.IsMissionAvailable, and its
            /// answer is returned as is.
            /// </summary>
            public static bool? SingleMissionIsAvailable(IServiceProvider serviceProvider, string chapterId, string missionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (chapterId == null || missionId == null) return false;

                return serviceProvider.Resolve<SingleChapterMissionHelper>().IsMissionAvailable(chapterId, missionId);
            }

            public static bool? SingleMissionIsNotStarted(IServiceProvider serviceProvider, string chapterId, string missionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (chapterId == null || missionId == null) return false;

                // A missing single mission answers null. A found one is not started exactly when
                // it has no StartedComponent.
                var singleMissionEntity = serviceProvider.Resolve<SingleChapterMissionHelper>().FindSingleMissionEntity(chapterId, missionId);
                if (singleMissionEntity == null) return null;

                return !singleMissionEntity.HasComponent<StartedComponent>();
            }

            /// <summary>
            /// The single (campaign) mission exists in game data and the chosen squad is made of
            /// playcards and a car the player owns.
            /// </summary>
            public static bool? CampaignMissionRequirements(IServiceProvider serviceProvider, string missionId, List<int> playcardItemIds, int carItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (missionId == null || playcardItemIds == null) return false;

                // The mission id must name a SingleMissionTemplate document in game data, or the
                // answer is false.
                if (serviceProvider.Resolve<GameData>().FindDocument(nameof(SingleMissionTemplate), missionId) == null) return false;

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                // Any id that finds no item, or an item without a PlaycardComponent, answers null.
                // An empty playcard list passes this step.
                if (playcardItemIds.Select(itemsHelper.Find).Any(entity => entity == null || !entity.HasComponent<PlaycardComponent>())) return null;

                var carEntity = itemsHelper.Find(carItemId);
                // The car must be an existing item with a CarComponent.
                return carEntity != null && carEntity.HasComponent<CarComponent>();
            }

            #endregion

            #region Raid missions

            public static bool? RaidMissionIsAvailable(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionsHelper = serviceProvider.Resolve<RaidMissionsHelper>();
                var raidMissionEntity = raidMissionsHelper.Find(tier);
                // Unlike the state checks below, a missing entity answers false here. The mission
                // must also pass the availability filter and carry a template id.
                return raidMissionEntity != null && RaidMissionsFilter.IsAvailable(raidMissionEntity)
                    && raidMissionsHelper.GetRaidMission(raidMissionEntity).TemplateId != null;
            }

            public static bool? RaidMissionIsNotStarted(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionEntity = serviceProvider.Resolve<RaidMissionsHelper>().Find(tier);
                // A tier with no raid mission entity counts as not started.
                return raidMissionEntity == null || RaidMissionsFilter.IsNotStarted(raidMissionEntity);
            }

            public static bool? RaidMissionIsStarted(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionEntity = serviceProvider.Resolve<RaidMissionsHelper>().Find(tier);
                // A tier with no raid mission entity counts as not started, so this answers false.
                return raidMissionEntity != null && RaidMissionsFilter.IsStarted(raidMissionEntity);
            }

            /// <summary>
            /// The raid's process has run to its end.
            /// </summary>
            public static bool? RaidMissionIsComplete(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionsHelper = serviceProvider.Resolve<RaidMissionsHelper>();
                var raidMissionEntity = raidMissionsHelper.Find(tier);
                // Answers null when the tier has no raid mission, false when it has no process id
                // yet, and null when the process with that id is not among the listed processes.
                // Otherwise it answers whether that process is finished at the current game time.
                if (raidMissionEntity == null) return null;

                var processId = raidMissionsHelper.GetRaidMission(raidMissionEntity).ProcessId;
                if (processId == null) return false;

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();
                // Finds the process by a linear search over every listed process, comparing each
                // process id.
                var processEntity = processesHelper.List().FirstOrDefault(entity => processesHelper.GetProcess(entity).Id == processId.Value);
                if (processEntity == null) return null;

                return processesHelper.GetProcess(processEntity).IsFinished(serviceProvider.Resolve<GameTime>());
            }

            public static bool? RaidMissionIsNotExpired(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionsHelper = serviceProvider.Resolve<RaidMissionsHelper>();
                var raidMissionEntity = raidMissionsHelper.Find(tier);
                if (raidMissionEntity == null) return null;

                // A raid mission without a timer never expires.
                var timer = raidMissionsHelper.GetExpiration(raidMissionEntity);
                // Expiry is strict: a timer equal to the current ticks counts as expired. Example:
                // timer 1000 and now 1000 gives false.
                return timer == null || timer.Ticks > serviceProvider.Resolve<GameTime>().Ticks;
            }

            /// <summary>
            /// The raid mission has not been eased yet.
            /// </summary>
            public static bool? RaidMissionIsNotNotEased(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var raidMissionsHelper = serviceProvider.Resolve<RaidMissionsHelper>();
                var raidMissionEntity = raidMissionsHelper.Find(tier);
                if (raidMissionEntity == null) return null;

                // Passes while the raid mission's IsEased flag is false.
                return !raidMissionsHelper.GetRaidMission(raidMissionEntity).IsEased;
            }

            public static bool? RaidMissionHasEnoughItemsToReset(IServiceProvider serviceProvider, RaidMissionTier tier)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var cost = serviceProvider.Resolve<RaidMissionsHelper>().GetResetCost(tier);
                // A tier without a configured cost resets for free.
                return cost == null || HasEnoughItems(serviceProvider, cost.Item.Id, cost.Quantity) == true;
            }

            /// <summary>
            /// The chosen squad holds every playcard template the raid requires, and its power is at
            /// least the required squad power.
            /// </summary>
            public static bool? RaidMissionRequirements(IServiceProvider serviceProvider, RaidMissionTier tier, List<int> playcardItemIds, int carItemId)
            {
                // A null playcard list fails, a missing raid mission answers null, and any id that
                // is not an existing playcard also answers null.
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (playcardItemIds == null) return false;

                var raidMissionEntity = serviceProvider.Resolve<RaidMissionsHelper>().Find(tier);
                if (raidMissionEntity == null) return null;

                var raidMission = serviceProvider.Resolve<RaidMissionsHelper>().GetRaidMission(raidMissionEntity);
                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                if (playcardItemIds.Select(itemsHelper.Find).Any(entity => entity == null || !entity.HasComponent<PlaycardComponent>())) return null;

                // Runs only after every id has been confirmed to be a playcard, which keeps
                // GetPlaycard from being reached for an invalid id. Duplicate templates collapse
                // into one set entry, and ids are compared exactly, case included.
                var playcardTemplateIds = new HashSet<string>(playcardItemIds.Select(id => itemsHelper.GetPlaycard(id).TemplateId), StringComparer.Ordinal);
                // A null required list means no template is required. Example: required {A, B} and
                // squad templates {A, B, C} pass the template test. Squad power 100 against a
                // required 100 also passes, since the comparison is greater than or equal.
                return (raidMission.RequiredPlaycardsTemplateIds == null || raidMission.RequiredPlaycardsTemplateIds.All(playcardTemplateIds.Contains))
                    && itemsHelper.GetSquadPower(playcardItemIds) >= raidMission.RequiredSquadPower;
            }

            /// <summary>
            /// The raid missions are due for their periodic update.
            /// </summary>
            public static bool? HasExpiredRaidMissions(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var ticksNow = serviceProvider.Resolve<GameTime>().Ticks;
                // The raid missions are due exactly when the helper reports zero time left until
                // their reset at the current ticks.
                return serviceProvider.Resolve<RaidMissionsHelper>().GetTimeToRaidMissionsReset(ticksNow) == TimeSpan.Zero;
            }

            #endregion
        }
    }
}
