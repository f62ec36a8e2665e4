using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand
    {
        /// <summary>
        /// Each check returns true when the command may proceed and false when it may not; the
        /// nullable result lets a check return null when the entity or template it needs cannot be
        /// found, which is a third outcome distinct from false.
        /// </summary>
        public static partial class Check
        {
            /// <summary> Check is split test group exists </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="testId"> The test id </param>
            /// <param name="groupId"> The group id </param>
            /// <returns> true if player group exists </returns>
            public static bool? TestGroupIsExist(IServiceProvider serviceProvider, string testId, string groupId)
            {
                // Unlike the other checks, this one does not guard serviceProvider, so a null
                // provider fails inside Resolve instead of raising ArgumentNullException here.
                if (testId == null) throw new ArgumentNullException(nameof(testId));
                if (groupId == null) throw new ArgumentNullException(nameof(groupId));

                var gameData = serviceProvider.Resolve<GameData>();

                // A missing split test or a null group list both give false, never null, so an
                // unknown test id reads the same as an unknown group.
                return gameData.FindSplitTest(testId)?.Groups?.Exists(g => g.Id == groupId) ?? false;
            }

            /// <summary> Check if player have specified test </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="testId"> The test id </param>
            /// <returns> true if player is in the test </returns>
            public static bool? PlayerInTest(IServiceProvider serviceProvider, string testId)
            {
                if (testId == null) throw new ArgumentNullException(nameof(testId));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();

                // Membership only depends on the test id being a key; the group the player was
                // placed in is not compared here.
                return playerHelper.SplitTests.ContainsKey(testId);
            }

            /// <summary> Check is a location (raid) exists </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="locationId"> The location id </param>
            /// <returns> true if the location exists </returns>
            public static bool? LocationIsExists(IServiceProvider serviceProvider, string locationId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (locationId == null) throw new ArgumentNullException(nameof(locationId));

                var gameData = serviceProvider.Resolve<GameData>();
                
                return gameData.HasLocationMap(locationId);
            }

            /// <summary> Check if it's first mission (never bought yet) </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <returns> true if raids never completed yet </returns>
            public static bool RaidsNeverCompletedYet(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();

                // The counter name must match the one the events tracker increments when a raid
                // finishes, otherwise this stays true forever.
                return playerHelper.EventsTracker.GetCounterValue("RaidsCompleted") == 0;
            }

            /// <summary> Check if item which required to start raid is available </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="locationId"> The raid id (also equal location id) </param>
            /// <returns> true if required item for raid is available </returns>
            public static bool? RaidRequiredGangIsAvailable(IServiceProvider serviceProvider, string locationId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (locationId == null) throw new ArgumentNullException(nameof(locationId));

                var gameData = serviceProvider.Resolve<GameData>();
                var locationMap = gameData.FindLocationMap(locationId);
                // An unknown location gives false rather than null, so callers cannot tell a
                // missing map from a missing gang.
                if (locationMap == null) return false;

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                // True when at least one item with the required gang id is listed; whether that
                // gang is free is not checked here.
                return itemsHelper.List(locationMap.RaidRequiredGang.Id).Any();
            }

            /// <summary> Check if have raids parameters in game settings </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <returns> true if have raids </returns>
            public static bool? HaveRaids(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();

                // The false argument is passed through to GetRaidTypes unchanged; any raid type it
                // returns is enough.
                return gameData.GetRaidTypes(false).Any();
            }

            /// <summary> Check raid limit </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="locationId"> The location id </param>
            /// <returns> true if raid limit not exceed </returns>
            public static bool? RaidLimitNotExceeded(IServiceProvider serviceProvider, string locationId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (locationId == null) throw new ArgumentNullException(nameof(locationId));

                var raidHelper = serviceProvider.Resolve<RaidHelper>();

                // Strict less-than: with SimultaneousMissionsQuantity of 3 and 3 raids already in
                // this location the check fails, with 2 it passes and allows the third.
                return raidHelper.GetTotalRaidsInLocation(locationId) < serviceProvider.Resolve<GameData>().RaidsSettings.SimultaneousMissionsQuantity;
            }

            /// <summary> Check if item exists and it's gang type </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="gangId"> The gang template id </param>
            /// <returns> true if gang exists </returns>
            public static bool? GangIsExists(IServiceProvider serviceProvider, string gangId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (gangId == null) throw new ArgumentNullException(nameof(gangId));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                // Matches by template id, not item id, so owning any item of that template is
                // enough.
                return itemsHelper.List()
                    .Select(itemsHelper.GetItem)
                    .Any(item => item.TemplateId == gangId);
            }

            /// <summary> Check if gang available for start mission </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="gangId"> The gang template id </param>
            /// <returns> true if gang available </returns>
            public static bool? GangIsNotOccupied(IServiceProvider serviceProvider, string gangId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (gangId == null) throw new ArgumentNullException(nameof(gangId));

                var items = serviceProvider.Resolve<ItemsHelper>();

                // Only the first item with this template is checked; if several copies exist and
                // the first is busy, the result is false even when another copy is free.
                Entity itemEntity = items.List().FirstOrDefault(item => items.GetItem(item).TemplateId == gangId);
                return itemEntity != null && itemEntity.IsNotOccupied();
            }

            /// <summary> Check if the process has run its full time </summary>
            public static bool? ProcessIsFinished(IServiceProvider serviceProvider, int processId)
            {
                return ProcessIsFinished(serviceProvider, processId, false);
            }

            /// <summary> Check if mission process completed </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="processId"> The process id </param>
            /// <param name="isPaid"> Is paid flag </param>
            /// <returns> true if missions is already completed </returns>
            public static bool? ProcessIsFinished(IServiceProvider serviceProvider, int processId, bool isPaid)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                // A paid finish skips the timer, so it passes without looking the process up, even
                // when the id does not exist.
                if (isPaid) return true;

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();

                Entity processEntity = processesHelper.Get(processId);
                // Null signals a missing process, distinct from a process still running.
                if (processEntity == null) return null;

                var gameTime = serviceProvider.Resolve<GameTime>();
                ProcessComponent processComponent = processesHelper.GetProcess(processEntity);
                return processComponent.IsFinished(gameTime);
            }

            /// <summary> Check if have enough boosters for complete mission </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="missionProcessId"> The mission process id </param>
            /// <param name="isPaid"> Is have paid energy and want to spend isPaid energy for start mission </param>
            /// <returns> true if have enough items for done </returns>
            public static bool? HaveEnoughItemsForCompleteMission(IServiceProvider serviceProvider, int missionProcessId, bool isPaid)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();

                Entity processEntity = processesHelper.Get(missionProcessId);
                if (processEntity == null) return null;

                var gameTime = serviceProvider.Resolve<GameTime>();
                ProcessComponent processComponent = processesHelper.GetProcess(processEntity);
                // A finished process needs no boost, so it passes whatever isPaid says.
                if (processComponent.IsFinished(gameTime)) return true;
                // An unfinished mission can only be completed by paying, so without isPaid it
                // fails.
                if (!isPaid) return false;

                // The boost cost is looked up by process id after the process was already found
                // above.
                var boostCost = processesHelper.GetBoostCost(missionProcessId);
                return HasEnoughItems(serviceProvider, boostCost);
            }

            /// <summary> Check if have unlocked training slots </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <returns> true if have free slots </returns>
            public static bool? HasFreeTrainingSlot(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();
                var playcardTraining = serviceProvider.Resolve<PlaycardTrainingHelper>();
                var currentTraining = playcardTraining.GetCurrentTrainingProcesses();
                // Strict greater-than: with 2 slots and 2 running trainings there is no free slot.
                return playerHelper.TrainingSlots > currentTraining.Count;
            }

            ///<summary> Check if playcard experience available for update </summary>
            ///<param name="serviceProvider"> The serviceProvider </param>
            ///<param name="playcardItemId"> The playcard item id </param>
            ///<returns> true if experience not maximum </returns>
            public static bool? PlaycardExperienceIsNotMaximum(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var items = serviceProvider.Resolve<ItemsHelper>();

                Entity entity = items.Find(playcardItemId);
                if (entity == null) return null;
                ItemComponent item = items.GetItem(entity);
                PlaycardComponent playcard = items.GetPlaycard(entity);
                if (playcard == null || item == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                PlaycardLevelTemplate maxLevel = gameData.FindPlaycardLevelTemplate(playcard.Level);
                if (maxLevel == null) return null;
                // Math.Abs keeps a negative configured value from making every card count as
                // maxed; a template value of -5 is treated as 5.
                var requiredExperience = Math.Abs(maxLevel.PlaycardsForUpgrade);
                // A level that needs no cards to upgrade is treated as already at maximum.
                if (requiredExperience < 1) return false;
                // One copy is the card itself, so only the extra copies count as experience.
                // Example: requiredExperience of 10 with Quantity 10 gives 9 extras, so the check
                // passes; Quantity 11 gives 10 extras and fails.
                return item.Quantity - 1 < requiredExperience;
            }

            ///<summary> Check if have enough items for start playcard training </summary>
            ///<param name="serviceProvider"> The serviceProvider </param>
            ///<param name="playcardItemId"> The playcard item id </param>
            ///<returns> true if have enough items </returns>
            public static bool? HaveEnoughItemsForStartTraining(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playcardTraining = serviceProvider.Resolve<PlaycardTrainingHelper>();

                // Cost is derived in three steps: the experience the training would give, the
                // duration that experience takes, then the cost of that duration. The false
                // argument is passed on to GetExperienceFromTraining unchanged.
                var expReward = playcardTraining.GetExperienceFromTraining(playcardItemId, false);
                var duration = playcardTraining.GetTrainingDuration(expReward);
                var requiredCost = playcardTraining.GetTrainingCost(duration);

                return HasEnoughItems(serviceProvider, requiredCost);
            }

            ///<summary> Check if have advertisement trainings </summary>
            ///<param name="serviceProvider"> The serviceProvider </param>
            ///<returns> true if have advertisement trainings </returns>
            public static bool? HasAdvertisementTrainings(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playcardTraining = serviceProvider.Resolve<PlaycardTrainingHelper>();

                var trainingsCount = playcardTraining.GetAdvertisementTrainingsCount();
                // Zero or a negative count both mean no advertisement trainings are left.
                return trainingsCount > 0;
            }

            /// <summary> Check if have enough items for unlock (buy) one training slot </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <returns> true if have enough items </returns>
            public static bool? HaveEnoughItemsForUnlockSlot(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playcardTraining = serviceProvider.Resolve<PlaycardTrainingHelper>();

                var requiredCost = playcardTraining.GetSlotUnlockCost();

                return HasEnoughItems(serviceProvider, requiredCost);
            }

            /// <summary> Check if training slot not maximum </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <returns> true if training count less than limit </returns>
            public static bool? SlotsLimitNotExceeded(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();
                var gameData = serviceProvider.Resolve<GameData>();

                // Strict less-than: once TrainingSlots reaches MaximumSlotsNumber no further slot
                // can be bought.
                return playerHelper.TrainingSlots < gameData.TrainingSettings.MaximumSlotsNumber;
            }

            /// <summary> Check if not exists while other process for this card equipping </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="playcardItemId"> The playcard item id </param>
            /// <returns> true if there is not processes for playcard </returns>
            public static bool? NotHasOtherEquipmentProcess(IServiceProvider serviceProvider, int playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();

                // Any equipping process that involves this card blocks a new one, whichever
                // equipment item it uses.
                return !processesHelper.List(ProcessType.PlaycardEquipping)
                    .Select(processesHelper.GetProcess)
                    .Any(p => p.InvolvedItemIds.Contains(playcardItemId));
            }

            /// <summary> Check if have enough items for equip playcard item </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="equipmentItemId"> The item equip id worn by playcard </param>
            /// <param name="isPaid"> Is wants to spend instant equip </param>
            /// <returns> true if have enough items </returns>
            public static bool? EnoughItemsForStartEquippingPlaycardItem(IServiceProvider serviceProvider, int equipmentItemId, bool isPaid)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                Entity itemEntity = itemsHelper.Find(equipmentItemId);
                if (itemEntity == null) return null;

                ItemComponent item = itemsHelper.GetItem(itemEntity);
                if (item == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                PlaycardEquipment playcard = gameData.GetPlaycardEquipment(item.TemplateId);
                if (playcard == null) return null;

                PlaycardEquipmentSettings settings = gameData.FindPlaycardEquipmentSettings(playcard.Rarity);
                if (settings == null) return null;

                // Instant equipping uses its own cost from the same rarity settings, so both costs
                // must be configured for each rarity.
                var itemWithQuantity = isPaid ? settings.CostOfInstantEquip : settings.CostOfEquip;
                return HasEnoughItems(serviceProvider, itemWithQuantity.ToItems());
            }

            /// <summary> Check if this card have equipment template as equip item </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="playcardItemId"> The playcard item id </param>
            /// <param name="equipmentItemId"> The playcard equipment item id </param>
            /// <returns> true if have this equipment as equip for playcard </returns>
            public static bool? IsEquipForThisPlaycard(IServiceProvider serviceProvider, int playcardItemId, int equipmentItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var items = serviceProvider.Resolve<ItemsHelper>();

                Entity playcardEntity = items.Find(playcardItemId);
                Entity equipmentEntity = items.Find(equipmentItemId);
                if (playcardEntity == null || equipmentEntity == null) return null;

                PlaycardComponent playcard = items.GetPlaycard(playcardEntity);
                ItemComponent equipment = items.GetItem(equipmentEntity);
                if (playcard == null || equipment == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();

                PlaycardEquipment playcardEquipment = gameData.GetPlaycardEquipment(equipment.TemplateId);
                PlaycardTemplate playcardTemplate = gameData.GetPlaycardTemplate(playcard.TemplateId);

                // Unlike the other lookups, these two Get calls are not followed by a null check
                // before Items is read.
                return playcardTemplate.Items.Contains(playcardEquipment);
            }

            /// <summary> Check if have enough items for buy playcard equipment </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="rarity"> The playcard equipment rarity (different cost) </param>
            /// <param name="isInstantEquip"> Is with instant equip paid </param>
            /// <returns> true if have enough items </returns>
            public static bool? EnoughItemsForBuyPlaycardEquipment(IServiceProvider serviceProvider, PlaycardEquipmentRarity rarity, bool isInstantEquip)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameData = serviceProvider.Resolve<GameData>();

                PlaycardEquipmentSettings settings = gameData.FindPlaycardEquipmentSettings(rarity);
                if (settings == null) return null;

                // These costs include buying the item itself as well as equipping it, so they
                // differ from the equip-only costs used when the item is already owned.
                var itemWithQuantity = isInstantEquip ? settings.CostOfItemAndInstantEquip : settings.CostOfItemAndEquip;
                return HasEnoughItems(serviceProvider, itemWithQuantity.ToItems());
            }

            /// <summary> Check if have appropriate equipment item for equip </summary>
            /// <param name="serviceProvider"> The serviceProvider </param>
            /// <param name="playcardItemId"> The playcard item id </param>
            /// <param name="slot"> The equipment slot </param>
            /// <param name="rarity"> The item rarity </param>
            /// <returns> true if have an appropriate item for this playcard </returns>
            public static bool? PlaycardHaveAppropriateEquipment(IServiceProvider serviceProvider, int playcardItemId, PlaycardEquipmentSlot slot, PlaycardEquipmentRarity rarity)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                Entity entity = itemsHelper.Find(playcardItemId);
                if (entity == null) return null;

                PlaycardComponent item = itemsHelper.GetPlaycard(entity);
                if (item == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();

                PlaycardTemplate template = gameData.FindPlaycardTemplate(item.TemplateId);
                if (template == null) return null;

                // Both slot and rarity must match the same template entry; a matching slot with a
                // different rarity does not count.
                return template.Items.Any(equipment => equipment.Slot == slot && equipment.Rarity == rarity);
            }

            /// <summary> Check if player have free energy for PvE battles </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if have pve energy </returns>
            public static bool? HasPveEnergyGenerated(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var playerHelper = serviceProvider.Resolve<PlayerHelper>();

                // Only energy generated over time counts here.
                return playerHelper.GetGeneratedPveEnergy() > 0;
            }

            /// <summary> Check if can join to battle pass </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if player can join to active battle pass </returns>
            public static bool? CanJoinToBattlePass(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                return battlePassHelper.CanJoinToBattlePass();
            }

            /// <summary> Check if could refresh current battle pass quests </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if a player could refresh quests </returns>
            public static bool? CouldRefreshBattlePassQuests(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                return battlePassHelper.CouldRefreshQuests();
            }

            /// <summary> Check if player is awarded to Complete battle pass rewards </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if player completed battle pass lap </returns>
            public static bool? CanCompleteBattlePass(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                return battlePassHelper.CanCompleteBattlePass();
            }

            /// <summary> Check if the player already have (joined to) a battle pass </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if player already have battle pass </returns>
            public static bool? HasActiveBattlePass(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                return battlePassHelper.HasBattlePass();

            }

            /// <summary> Check if the player does not already have premium battle pass </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <returns> true if player does not have a premium battle pass </returns>
            public static bool? NotHasPremiumBattlePass(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                var activeBattlePass = battlePassHelper.FindActiveBattlePass();
                // No active pass gives null rather than false, so "not premium" is only asserted
                // when a pass exists.
                if (activeBattlePass == null) return null;

                return !activeBattlePass.IsPremium;
            }

            /// <summary> Check if the current BP quest is already completed </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <param name="questId"> The quest id </param>
            /// <returns> true if the quest was completed earlier </returns>
            public static bool? IsCompletedBattlePassQuest(IServiceProvider serviceProvider, string questId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                // An empty id is rejected as well as null, and both raise ArgumentNullException.
                if (String.IsNullOrEmpty(questId)) throw new ArgumentNullException(nameof(questId));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                var battlePassEntity = battlePassHelper.FindActiveBattlePass();
                // Without an active pass, no quest counts as completed.
                if (battlePassEntity == null) return false;

                // SingleOrDefault throws if the pass holds two quests with the same id; an unknown
                // id gives false.
                var battlePassQuestInfo = battlePassEntity.Quests.SingleOrDefault(q => q.Id == questId);
                return battlePassQuestInfo?.IsCompleted ?? false;
            }

            /// <summary> Check if the current BP quest is not awarded </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <param name="questId"> The quest id </param>
            /// <returns> true if the quest was not awarded earlier </returns>
            public static bool? IsNotAwardedBattlePassQuest(IServiceProvider serviceProvider, string questId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                if (String.IsNullOrEmpty(questId)) throw new ArgumentNullException(nameof(questId));
                
                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                var battlePassEntity = battlePassHelper.FindActiveBattlePass();
                // Without an active pass this check fails, so no quest reward can be claimed.
                if (battlePassEntity == null) return false;

                var battlePassQuestInfo = battlePassEntity.Quests.SingleOrDefault(q => q.Id == questId);
                // An unknown quest id defaults IsAwarded to true, so the check fails rather than
                // allowing a reward for a quest the pass does not hold.
                return !(battlePassQuestInfo?.IsAwarded ?? true);
            }

            /// <summary> Check if the specified milestone is already unlocked in Battle Pass </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <param name="milestone"> The milestone number </param>
            /// <returns> true if the milestone is already unlocked in Battle Pass </returns>
            public static bool? IsMilestoneUnlocked(IServiceProvider serviceProvider, int milestone)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                var battlePassEntity = battlePassHelper.FindActiveBattlePass();
                if (battlePassEntity == null) return false;

                var gameData = serviceProvider.Resolve<GameData>();
                // The entity id is used as the template id for the pass definition in game data.
                var battlePass = gameData.GetBattlePass(battlePassEntity.Id);

                // SingleOrDefault throws if the definition lists the same milestone number twice;
                // an unknown number gives false.
                var battlePassMilestone = battlePass.Milestones.SingleOrDefault(m => m.Milestone == milestone);
                if (battlePassMilestone == null) return false;

                // Reaching the score exactly unlocks the milestone. Example: a milestone scored at
                // 100 is unlocked at a score of 100 and locked at 99.
                return battlePassMilestone.Score <= battlePassEntity.Score;
            }

            /// <summary> Check if the specified milestone has a reward </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <param name="milestone"> The milestone number </param>
            /// <param name="isPremium"> Is the milestone premium </param>
            /// <returns> true if the milestone has the reward </returns>
            public static bool? HasMilestoneReward(IServiceProvider serviceProvider, int milestone, bool isPremium)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();

                var battlePassEntity = battlePassHelper.FindActiveBattlePass();
                if (battlePassEntity == null) return false;

                var gameData = serviceProvider.Resolve<GameData>();
                var battlePass = gameData.GetBattlePass(battlePassEntity.Id);

                var battlePassMilestone = battlePass.Milestones.SingleOrDefault(m => m.Milestone == milestone);
                // Each track is checked separately, so a milestone may carry only a free or only a
                // premium reward; an unknown milestone gives false for both.
                return isPremium ? battlePassMilestone?.PremiumReward != null : battlePassMilestone?.FreeReward != null;
            }

            /// <summary> Check if the reward of the specified milestone was not received yet </summary>
            /// <param name="serviceProvider"> The serviceProvide r </param>
            /// <param name="milestone"> The milestone number </param>
            /// <param name="isPremium"> Is the milestone premium </param>
            /// <returns> true if the milestone reward was not received yet </returns>
            public static bool? IsNotReceivedMilestoneReward(IServiceProvider serviceProvider, int milestone, bool isPremium)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var battlePassHelper = serviceProvider.Resolve<BattlePassHelper>();
                var battlePassEntity = battlePassHelper.FindActiveBattlePass();
                if (battlePassEntity == null) return false;

                // Free and premium receipts are kept in separate lists, so receiving one track's
                // reward does not block the other.
                if (isPremium)
                    return !battlePassEntity.ReceivedPremiumMilestones.Contains(milestone);

                // The milestone number is not checked against the pass definition, so an unknown
                // number reads as not yet received.
                return !battlePassEntity.ReceivedFreeMilestones.Contains(milestone);
            }
        }
    }
}
