/*
 * Answers yes/no questions about the player's subscription, battle pass, campaign and event
 * energy, playcard hit points, premium cars, daily and periodic rewards and game events, each as a
 * static predicate returning bool?. Every method throws ArgumentNullException when the service
 * provider is null, then resolves the helpers or GameData it needs from that provider and compares
 * their values. Some methods return null instead of true or false when the mission, event level or
 * item they look up cannot be found. The energy checks delegate to the HasEnoughItems overloads of
 * this class.
 */
using System;
using System.Linq;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand : Command
    {
        public static partial class Check
        {
            /// <summary>
            /// True only when FindActiveBattlePass returns a pass and that pass is premium; having
            /// no active pass gives false, not null.
            /// </summary>
            public static bool? HasPremiumBattlePass(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();
                var battlePass = battlePassHelper.FindActiveBattlePass();
                return battlePass != null && battlePass.IsPremium;
            }

            /// <summary>
            /// A null mission id gives false, but an id whose campaign entity is not found gives
            /// true. So a mission with no campaign record counts as not completed. Otherwise the
            /// answer is whether the campaign's CompletedMissionIds lacks this id.
            /// </summary>
            public static bool? CampaignMissionIsNotCompleted(IServiceProvider serviceProvider, string campaignMissionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (campaignMissionId == null) return false;

                var campaignHelper = serviceProvider.Resolve<CampaignHelper>();
                var campaignEntity = campaignHelper.Find(campaignMissionId);
                if (campaignEntity == null) return true;

                var campaign = campaignHelper.GetCampaign(campaignEntity);
                return !campaign.CompletedMissionIds.Contains(campaignMissionId);
            }

            /// <summary>
            /// Returns null, not false, when the mission is missing from GameData. A null id still
            /// gives false.
            /// </summary>
            public static bool? EnoughEnergyForStartCampaignMission(IServiceProvider serviceProvider, string campaignMissionId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (campaignMissionId == null) return false;

                var gameData = serviceProvider.Resolve<GameData>();
                var campaignMissionData = gameData.FindCampaignMission(campaignMissionId);
                if (campaignMissionData == null) return null;

                // The required amount is the mission's EnergyCost minus one, floored at zero. For
                // example, a cost of 5 checks for 4 PveEnergy, and a cost of 0 or 1 checks for 0.
                return HasEnoughItems(serviceProvider, "PveEnergy", Math.Max(0, campaignMissionData.EnergyCost - 1));
            }

            /// <summary>
            /// Requires both the HasSubscription flag and a non-empty SubscriptionId.
            /// IsSubscriptionSetup goes further and checks that the id is known to GameData.
            /// </summary>
            public static bool? HasSubscription(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();
                return playerHelper.HasSubscription && !String.IsNullOrEmpty(playerHelper.SubscriptionId);
            }

            /// <summary>
            /// True once the stored next gold-reward time is at or before the current
            /// GameTime.Ticks. The stored value and Ticks are compared directly, so they must use
            /// the same unit.
            /// </summary>
            public static bool? ItsTimeToCollectGoldReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                PlayerComponent player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();
                var time = serviceProvider.Resolve<GameTime>();

                return player.NextSubscriptionGoldRewardTime <= time.Ticks;
            }

            /// <summary>
            /// Same comparison as the gold reward check, against NextSubscriptionRandomRewardTime
            /// instead.
            /// </summary>
            public static bool? ItsTimeToCollectRandomReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                PlayerComponent player = serviceProvider.Resolve<PlayerHelper>().GetPlayer();
                var time = serviceProvider.Resolve<GameTime>();

                return player.NextSubscriptionRandomRewardTime <= time.Ticks;
            }

            /// <summary>
            /// Unlike HasSubscription, this does not test SubscriptionId for emptiness itself. It
            /// passes the id to GameData.HasSubscription, which decides whether the id names a
            /// configured subscription.
            /// </summary>
            public static bool? IsSubscriptionSetup(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();
                var playerHelper = serviceProvider.Resolve<PlayerHelper>();
                return playerHelper.HasSubscription
                    && gameData.HasSubscription(playerHelper.SubscriptionId);
            }

            /// <summary>
            /// Only the Expired status counts; any other SubscriptionStatus value gives false.
            /// </summary>
            public static bool? IsSubscriptionExpired(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();

                return playerHelper.SubscriptionStatus == SubscriptionStatus.Expired;
            }

            /// <summary>
            /// Reads the same PvP hit point ratio as HasFullHpPlaycard, and the two are
            /// complements. A ratio of 0.8 needs a heal and is not full, while 1.0 is full and
            /// needs none.
            /// </summary>
            public static bool? DoPlaycardNeedHeal(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playcardHitPoints = serviceProvider.Resolve<PlaycardHitPointsHelper>();

                return playcardHitPoints.GetPvpHitPointRatio(playcardItemId) < 1;
            }

            /// <summary>
            /// Passes when the ratio is at least the configured ThresholdRatioHpForPvp. For
            /// example, with a threshold of 0.3, a ratio of 0.3 passes and 0.29 fails.
            /// </summary>
            public static bool? EnoughHitPointsForBattle(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();
                var playcardHitPoints = serviceProvider.Resolve<PlaycardHitPointsHelper>();

                return playcardHitPoints.GetPvpHitPointRatio(playcardItemId) >= gameData.BattleSettings.ThresholdRatioHpForPvp;
            }

            public static bool? HasFullHpPlaycard(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playcardHitPoints = serviceProvider.Resolve<PlaycardHitPointsHelper>();

                return playcardHitPoints.GetPvpHitPointRatio(playcardItemId) >= 1;
            }

            /// <summary>
            /// A car that FindPremiumCar does not return counts as available (true). Only premium
            /// cars are checked against the current GameTime.Span.
            /// </summary>
            public static bool? CarIsPremiumAndAvailable(IServiceProvider serviceProvider, int carItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var premiumCar = itemsHelper.FindPremiumCar(carItemId);
                if (premiumCar == null) return true;

                var time = serviceProvider.Resolve<GameTime>();
                return premiumCar.IsAvailableForBattle(time.Span);
            }

            /// <summary>
            /// Premium status is decided solely by whether FindPremiumCar returns a record for this
            /// item id.
            /// </summary>
            public static bool? IsCarPremium(IServiceProvider serviceProvider, int carItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var premiumCar = itemsHelper.FindPremiumCar(carItemId);

                return premiumCar != null;
            }

            /// <summary>
            /// The result comes straight from the Status of the record returned by FindPremiumCar;
            /// it is true only for PremiumCarStatus.Trial.
            /// </summary>
            public static bool? IsTrialStatusCarPremium(IServiceProvider serviceProvider, int carItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var premiumCar = itemsHelper.FindPremiumCar(carItemId);

                return premiumCar.Status == PremiumCarStatus.Trial;
            }

            /// <summary>
            /// True only when the car's status is Rented and its TimeUntilEnd value is greater than
            /// the current GameTime.Ticks.
            /// </summary>
            public static bool? IsRentEnded(IServiceProvider serviceProvider, int carItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var time = serviceProvider.Resolve<GameTime>();

                var premiumCar = itemsHelper.FindPremiumCar(carItemId);
                return premiumCar.Status == PremiumCarStatus.Rented && premiumCar.TimeUntilEnd > time.Ticks;
            }

            /// <summary>
            /// True when ProcessesHelper lists at least one process of type Trial.
            /// </summary>
            public static bool? HasTrialProcess(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var helper = serviceProvider.Resolve<ProcessesHelper>();

                return helper.List(ProcessType.Trial).Any();
            }

            /// <summary>
            /// Compares the id of the set the helper now finds suitable with the set id stored for
            /// the player. When no set is suitable, null is compared with the stored id. The result
            /// is false if the player also has no stored id, and true if they have one.
            /// </summary>
            public static bool? CouldRefreshDailyReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();
                var dailyRewardHelper = serviceProvider.Resolve<DailyRewardHelper>();

                var suitableDailyRewardSet = dailyRewardHelper.FindSuitableDailyRewardSet();

                return (suitableDailyRewardSet?.Id) != playerHelper.DailyRewardSetId;
            }

            /// <summary>
            /// Delegates entirely to DailyRewardHelper.TodayRewardIsAvailable.
            /// </summary>
            public static bool? CanGetDailyReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var dailyRewardHelper = serviceProvider.Resolve<DailyRewardHelper>();

                return dailyRewardHelper.TodayRewardIsAvailable();
            }

            /// <summary>
            /// Requires a non-empty stored daily reward set id that GameData still recognises. An
            /// id left over from a set no longer in GameData gives false.
            /// </summary>
            public static bool? CanReduceDailyRewardTime(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var helper = serviceProvider.Resolve<PlayerHelper>();
                var gameData = serviceProvider.Resolve<GameData>();

                return !string.IsNullOrEmpty(helper.DailyRewardSetId) && gameData.HasDailyRewardSet(helper.DailyRewardSetId);
            }

            /// <summary>
            /// Useful before HasEnoughItemsForGetDailyQuestReward, which assumes the reward exists.
            /// </summary>
            public static bool? HasDailyQuestReward(IServiceProvider serviceProvider, int rewardId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();

                return gameData.DailyQuestSettings.Rewards.Any(q => q.Id == rewardId);
            }

            public static bool? HasEnoughItemsForGetDailyQuestReward(IServiceProvider serviceProvider, int rewardId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();

                // First throws InvalidOperationException when no reward has this id, so this
                // method never returns false for an unknown id.
                var reward = gameData.DailyQuestSettings.Rewards.First(q => q.Id == rewardId);

                // Builds an ItemsWithQuantity from the reward's cost entries, calling Increment
                // with each entry's item id and quantity. The whole collection is then checked at
                // once by the HasEnoughItems overload that takes it.
                var cost = new ItemsWithQuantity();

                foreach (var item in reward.Cost)
                    cost.Increment(item.Item.Id, item.Quantity);

                return HasEnoughItems(serviceProvider, cost);
            }

            /// <summary>
            /// Returns null when the item entity is not found. Otherwise the item's TemplateId
            /// selects the first-aid data, and its ForSquad flag is the answer.
            /// </summary>
            public static bool? IsForSquadFirstAid(IServiceProvider serviceProvider, int itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);
                if (itemEntity == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                var item = itemsHelper.GetItem(itemEntity);
                var firstAidItem = gameData.GetFirstAidItem(item.TemplateId);

                return firstAidItem.ForSquad;
            }

            /// <summary>
            /// Existence is judged only by whether GameData.FindPeriodicReward returns a record for
            /// the id.
            /// </summary>
            public static bool? PeriodicRewardIsExists(IServiceProvider serviceProvider, string periodicRewardId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();

                return gameData.FindPeriodicReward(periodicRewardId) != null;
            }

            /// <summary>
            /// Readiness is decided entirely by PeriodicRewardHelper.IsReadyForAwards for the given
            /// id.
            /// </summary>
            public static bool? CanGetPeriodicReward(IServiceProvider serviceProvider, string periodicRewardId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var periodicRewardHelper = serviceProvider.Resolve<PeriodicRewardHelper>();

                return periodicRewardHelper.IsReadyForAwards(periodicRewardId);
            }

            /// <summary>
            /// The expression reduces to A || B || C: completed game events exist, the current
            /// stage could be refreshed, or the player can join an event. For example, with no
            /// completed events and no refreshable stage, it is still true if CanJoinToGameEvent is
            /// true.
            /// </summary>
            public static bool? CouldRefreshGameEvents(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();
                return !(!gameEventHelper.HasCompletedGameEvents
                    && !gameEventHelper.CouldRefreshCurrentStage())
                    || gameEventHelper.CanJoinToGameEvent();
            }

            /// <summary>
            /// Returns the helper's HasCurrentGameEvent flag unchanged.
            /// </summary>
            public static bool? HasCurrentGameEvent(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();
                return gameEventHelper.HasCurrentGameEvent;
            }

            /// <summary>
            /// True only when the helper reports a positive amount of generated game event energy;
            /// zero gives false.
            /// </summary>
            public static bool? HasGameEventEnergyGenerated(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();

                return gameEventHelper.GetGeneratedGameEventEnergy() > 0;
            }

            /// <summary>
            /// With no current game event the answer is false, so an uncollected keys-set reward
            /// requires an active event.
            /// </summary>
            public static bool? IsNotCollectedKeysSetReward(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();

                var gameEvent = gameEventHelper.FindCurrentGameEvent();

                return gameEvent != null && !gameEvent.KeysSetRewardCollected;
            }

            /// <summary>
            /// A null id short-circuits to false before GameData is resolved.
            /// </summary>
            public static bool? EventLevelIsExists(IServiceProvider serviceProvider, string eventLevelId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (eventLevelId == null) return false;

                var gameData = serviceProvider.Resolve<GameData>();
                return gameData.HasEventLevel(eventLevelId);
            }

            /// <summary>
            /// False when there is no current event or the event has no current stage. Otherwise
            /// true if the stage's CompletedEventLevels does not contain the id.
            /// </summary>
            public static bool? EventLevelIsNotCompleted(IServiceProvider serviceProvider, string eventLevelId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (eventLevelId == null) return false;

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();
                var gameEvent = gameEventHelper.FindCurrentGameEvent();

                return gameEvent?.CurrentStage != null && !gameEvent.CurrentStage.CompletedEventLevels.Contains(eventLevelId);
            }

            /// <summary>
            /// When there is no current event, null is compared with the id. The id is known to be
            /// non-null at that point, so the result is false.
            /// </summary>
            public static bool? IsNextEventLevel(IServiceProvider serviceProvider, string eventLevelId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (eventLevelId == null) return false;

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();
                var gameEvent = gameEventHelper.FindCurrentGameEvent();

                return (gameEvent?.NextStageLevelId) == eventLevelId;
            }

            /// <summary>
            /// True only when a current game event exists and it has a CurrentStage.
            /// </summary>
            public static bool? HasCurrentStageGameEvent(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameEventHelper = serviceProvider.Resolve<GameEventHelper>();
                var gameEvent = gameEventHelper.FindCurrentGameEvent();

                return gameEvent?.CurrentStage != null;
            }

            /// <summary>
            /// Mirrors the campaign energy check. A missing level returns null, a null id returns
            /// false, and EventEnergy is required at EnergyCost minus one, floored at zero.
            /// </summary>
            public static bool? EnoughEnergyForStartGameEventLevel(IServiceProvider serviceProvider, string eventLevelId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (eventLevelId == null) return false;

                var gameData = serviceProvider.Resolve<GameData>();
                var eventLevelData = gameData.FindEventLevel(eventLevelId);
                if (eventLevelData == null) return null;

                return HasEnoughItems(serviceProvider, "EventEnergy", Math.Max(0, eventLevelData.EnergyCost - 1));
            }
        }
    }
}
