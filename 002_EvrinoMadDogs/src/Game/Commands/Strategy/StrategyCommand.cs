/*
 * Runs the shared post-commit step for strategy commands and provides chest-opening and validation
 * helpers that those commands call. After a commit, it first recomputes the player's gang level
 * when playcards were added or upgraded. It then walks the command's event list and pays the
 * reward for each completed daily quest. Each tracked event is also passed to the player's quest
 * tracker and, if one exists, to the battle pass tracker. Chests picks a chest's drop from a fixed
 * reward keyed by the opening count, or from weighted random slots. Check holds nullable
 * predicates: most return null when a referenced item id is not found and true or false otherwise.
 */
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand : Command
    {
        /// <summary>
        /// Sealed, so every strategy command goes through the same sequence: gang level first, then
        /// one pass over the events that feeds both quest trackers.
        /// </summary>
        protected sealed override void AfterCommit(ExecutionContext context)
        {
            var playerHelper = context.Resolve<PlayerHelper>();
            var battlePassHelper = context.Resolve<BattlePassHelper>();

            // Runs before the loop, so a GangLevelChangedEvent it appends is already in
            // context.Events when the loop walks them.
            TrackGangLevelChange(context, playerHelper);

            var quests = playerHelper.EventsTracker;
            // May return null; the call at the end of the loop uses the null-conditional operator
            // so a missing battle pass tracker is simply skipped.
            var battlePassQuests = battlePassHelper.GetOrCreateQuestsTracker();

            // Built lazily from the first tracked event and tagged with the concrete command's
            // type name; each later tracked event goes through Update on this same instance, which
            // is then handed to both trackers on every pass.
            TrackedEvents trackedEvents = null;

            // Count is read again on every pass. Events appended while the loop runs, for example
            // by AddReward or by the trackers, are therefore visited as well.
            for (var eventIndex = 0; eventIndex < context.Events.Count; eventIndex++)
            {
                var eventEntry = context.Events[eventIndex];

                var trackedEvent = eventEntry as ITrackedEvent;

                // Entries that do not implement ITrackedEvent are skipped before any other check,
                // so a DailyQuestCompleteEvent is only rewarded if it is also a tracked event.
                if (trackedEvent == null)
                {
                    continue;
                }

                // A daily quest completed by the tracker is recorded and pays its reward here.
                var dailyQuestComplete = eventEntry as DailyQuestCompleteEvent;
                if (dailyQuestComplete != null)
                {
                    // The quest id is recorded before the reward is granted; the reward template
                    // is turned into concrete items using the context's random source.
                    playerHelper.GetPlayer().CompletedDailyQuestIds.Add(dailyQuestComplete.DailyQuestId);
                    Items.AddReward(context.GameData.GetDailyQuest(dailyQuestComplete.DailyQuestId).Reward.ToItems(context.Random), context);
                }

                if (trackedEvents == null)
                    trackedEvents = TrackedEvents.Create(trackedEvent, context.Command.GetType().Name);
                else
                    trackedEvents.Update(trackedEvent);
                // Called once per tracked event, each time with the same TrackedEvents object as
                // it stands after that event has been applied.
                quests.HandleEvent(trackedEvents, context);
                battlePassQuests?.HandleEvent(trackedEvents, context);
            }
        }

        /// <summary>
        /// Writes to the player only when the calculated level differs from the stored one. For
        /// example, with a stored level of 3 and a calculated level of 4, GangLevel becomes 4 and a
        /// GangLevelChangedEvent(3, 4) is appended; with equal values nothing changes.
        /// </summary>
        private static void TrackGangLevelChange(ExecutionContext context, PlayerHelper playerHelper)
        {
            // A single PlaycardUpgradedEvent or PlaycardAddedEvent anywhere in the list is enough
            // to trigger the recalculation; with neither present, ItemsHelper is not even
            // resolved.
            if (!context.Events.Any(@event => @event is PlaycardUpgradedEvent || @event is PlaycardAddedEvent)) return;

            var player = playerHelper.GetPlayer();
            // The old level is captured here, before the assignment below overwrites it, so the
            // event can report both values.
            var gangLevel = player.GangLevel;
            var calculatedGangLevel = context.Resolve<ItemsHelper>().GetGangLevel();
            if (gangLevel == calculatedGangLevel) return;

            player.GangLevel = calculatedGangLevel;
            context.Events.Add(new GangLevelChangedEvent(gangLevel, calculatedGangLevel));
        }

        protected class Chests
        {
            /// <summary>
            /// Opens one chest for the player and returns whatever AddReward reports. The number of
            /// earlier openings of this template selects the drop: if FixedReward has that number
            /// as a key, the fixed reward is used; otherwise the drop is rolled. skipErrors is
            /// passed through to AddReward, and the reward is applied with the parameter modifier
            /// enabled.
            /// </summary>
            public static bool AddDrop(ChestTemplate chestTemplate, GameRandom random, ExecutionContext context, bool skipErrors = false)
            {
                if (chestTemplate == null) throw new ArgumentNullException("chestTemplate");
                if (random == null) throw new ArgumentNullException("random");
                if (context == null) throw new ArgumentNullException("context");

                var shopHelper = context.Resolve<ShopHelper>();

                // The count before this opening. It is both the FixedReward lookup key and the
                // number reported in ChestWasOpenedEvent.
                var numberChestOpened = shopHelper.GetNumberChestOpened(chestTemplate.Id);

                var drop = chestTemplate.FixedReward.ContainsKey(numberChestOpened)
                    ? GetFixedDrop(chestTemplate, numberChestOpened)
                    : GetRandomDrop(chestTemplate, random);

                var success = Items.AddReward(drop, context, skipErrors: skipErrors, useParamsModifier: true);

                // The event is added before the counter is incremented, so it carries the
                // pre-increment number. The counter is also incremented when AddReward returned
                // false.
                context.Events.Add(new ChestWasOpenedEvent(chestTemplate.Id, numberChestOpened, drop));
                shopHelper.IncrementNumberChestOpened(chestTemplate.Id);

                return success;
            }

            private static ItemsWithQuantity GetFixedDrop(ChestTemplate chestTemplate, int openingNumber)
            {
                return chestTemplate.FixedReward[openingNumber].Rewards.ToItems();
            }


            /// <summary>
            /// Fills up to NumberPrizeSlots prize slots. Each pass pulls one drop slot from a bag
            /// weighted by Chance, then chooses one item from that slot's drops, weighted by
            /// DropChance.
            /// </summary>
            private static ItemsWithQuantity GetRandomDrop(ChestTemplate chestTemplate, GameRandom random)
            {
                var itemsWithQuantity = new ItemsWithQuantity();
                var drapSlots = chestTemplate.DropSlots.ToMagicBag(s => s.Chance);
                // Also stops early when the slot bag reports empty, so a chest with fewer drop
                // slots than NumberPrizeSlots yields fewer prizes.
                for (var i = 0; i < chestTemplate.NumberPrizeSlots && !drapSlots.IsEmpty; i++)
                {
                    var dropSlot = drapSlots.Pull(random);
                    var itemDrop = dropSlot.Drop.ToMagicBag(d => d.DropChance).Choose(random);
                    // The upper bound is QuantityMax + 1. Under the usual exclusive-upper-bound
                    // convention, a range of 2..4 yields 2, 3 or 4.
                    var count = random.Next(itemDrop.QuantityMin, itemDrop.QuantityMax + 1);
                    // Increment adds to any existing count, so the same item drawn from two slots
                    // ends up as one entry with the summed quantity.
                    itemsWithQuantity.Increment(itemDrop.Item.Id, count);
                }

                return itemsWithQuantity;
            }
        }

        public static partial class Check
        {
            /// <summary>
            /// Returns null only when the template id is null. The sign of count is ignored, and
            /// playcards need one extra copy. For example, a playcard with count -2 needs a
            /// quantity of at least 3, while a non-playcard with count 2 needs at least 2.
            /// </summary>
            public static Boolean? HasEnoughItems(IServiceProvider serviceProvider, string itemTemplateId, int count)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                if (itemTemplateId == null) return null;

                var count2 = Math.Abs(count);

                var gameData = serviceProvider.Resolve<GameData>();
                var items = serviceProvider.Resolve<ItemsHelper>();

                var itemTemplate = gameData.GetItemTemplate(itemTemplateId);

                if (itemTemplate.Type == ItemType.Playcard) count2++;

                return items.GetQuantity(itemTemplateId) >= count2;
            }

            /// <summary>
            /// Stops at the first entry that fails. A null result from the single-item check counts
            /// as failure, and an empty dictionary returns true.
            /// </summary>
            public static Boolean? HasEnoughItems(IServiceProvider serviceProvider, IDictionary<string, Int32> itemsWithQuantity)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (itemsWithQuantity == null) throw new ArgumentNullException("itemsWithQuantity");

                foreach (var pair in itemsWithQuantity)
                {
                    if (!HasEnoughItems(serviceProvider, pair.Key, pair.Value).GetValueOrDefault()) return false;
                }

                return true;
            }

            /// <summary>
            /// Never returns null: a missing id gives false.
            /// </summary>
            public static Boolean? ItemIsExists(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var exists = itemsHelper.Find(itemId) != null;

                return exists;
            }

            /// <summary>
            /// Returns false at the first id that cannot be found; an empty sequence returns true.
            /// </summary>
            public static Boolean? ItemIsExists(IServiceProvider serviceProvider, IEnumerable<Int32> itemIds)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (itemIds == null) throw new ArgumentNullException("itemIds");

                var items = serviceProvider.Resolve<ItemsHelper>();

                foreach (var id in itemIds)
                    if (items.Find(id) == null) return false;

                return true;
            }

            /// <summary>
            /// Null when the item is not found; otherwise compares the type of the item's template
            /// with the requested type.
            /// </summary>
            public static Boolean? ItemTypeIs(IServiceProvider serviceProvider, int itemId, ItemType itemType)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();

                var itemComponent = itemsHelper.GetItem(itemEntity);
                var itemTemplate = gameData.GetItemTemplate(itemComponent.TemplateId);

                var result = (itemTemplate.Type == itemType);

                return result;
            }

            /// <summary>
            /// Checks ids in order and returns at the first problem, so the result depends on
            /// order. A type mismatch on an earlier id gives false even if a later id is missing,
            /// while a missing earlier id gives null.
            /// </summary>
            public static Boolean? ItemTypeIs(IServiceProvider serviceProvider, IEnumerable<Int32> itemIds, ItemType itemType)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (itemIds == null) throw new ArgumentNullException("itemIds");

                var items = serviceProvider.Resolve<ItemsHelper>();

                var gameData = serviceProvider.Resolve<GameData>();

                foreach (var id in itemIds)
                {
                    var itemEntity = items.Find(id);
                    if (itemEntity == null) return null;

                    var itemComponent = items.GetItem(itemEntity);
                    var itemTemplate = gameData.GetItemTemplate(itemComponent.TemplateId);

                    if (itemTemplate.Type != itemType) return false;
                }

                return true;
            }

            public static Boolean? ItemTypeIsNot(IServiceProvider serviceProvider, int itemId, ItemType itemType)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var result = ItemTypeIs(serviceProvider, itemId, itemType);

                // Negates the answer but keeps null, so a missing item stays null instead of
                // becoming true.
                return result == null ? null : !result.GetValueOrDefault();
            }

            public static Boolean? ItemHasFlag(IServiceProvider serviceProvider, Int32 itemId, ItemFlags flag)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                var itemComponent = itemsHelper.GetItem(itemEntity);

                // Every bit in flag must be set. With flag A|B, an item carrying only A gives
                // false here and also false in ItemHasNoFlag, which requires all of those bits to
                // be clear.
                var result = (itemComponent.Flags & flag) == flag;

                return result;
            }

            public static Boolean? ItemHasNoFlag(IServiceProvider serviceProvider, Int32 itemId, ItemFlags flag)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                var itemComponent = itemsHelper.GetItem(itemEntity);

                // Passing an empty flag makes this and ItemHasFlag both return true, since masking
                // with zero always yields zero.
                var result = (itemComponent.Flags & flag) == 0;

                return result;
            }

            public static Boolean? ItemQuantityIsGreaterOrEqualsThan(IServiceProvider serviceProvider, Int32 itemId, Int32 quantity)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                var itemComponent = itemsHelper.GetItem(itemEntity);

                var result = itemComponent.Quantity >= quantity;

                return result;
            }

            public static Boolean? ItemIsDeletable(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                var itemComponent = itemsHelper.GetItem(itemEntity);

                // The item counts as deletable only if its NotDeletable bit is clear.
                var result = (itemComponent.Flags & ItemFlags.NotDeletable) == 0;

                return result;
            }

            public static Boolean? ItemIsEquipped(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsEquiped(itemEntity);
            }

            public static Boolean? ItemIsNotEquipped(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsNotEquiped(itemEntity);
            }

            /// <summary>
            /// Maps each slot to the one item type it accepts and reuses ItemTypeIs; an ItemSlot
            /// value outside the four listed cases throws instead of returning false.
            /// </summary>
            public static Boolean? ItemFitsInSlot(IServiceProvider serviceProvider, Int32 itemId, ItemSlot slot)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var gameData = serviceProvider.Resolve<GameData>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                Boolean? result = null;
                switch (slot)
                {
                    case ItemSlot.Utility:
                        result = ItemTypeIs(serviceProvider, itemId, ItemType.UtilityItem);
                        break;
                    case ItemSlot.Skin:
                        result = ItemTypeIs(serviceProvider, itemId, ItemType.PlaycardSkin);
                        break;
                    case ItemSlot.Ammo:
                        result = ItemTypeIs(serviceProvider, itemId, ItemType.AmmoItem);
                        break;
                    case ItemSlot.Armor:
                        result = ItemTypeIs(serviceProvider, itemId, ItemType.ArmorItem);
                        break;
                    default:
                        throw new InvalidOperationException(String.Format("Unknown items slot {0}.", slot));
                }

                return result;
            }

            public static Boolean? ItemIsStacked(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsStacked(itemEntity);
            }

            public static Boolean? ItemIsNotStacked(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsNotStacked(itemEntity);
            }

            public static Boolean? ItemIsOccupied(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsOccupied(itemEntity);
            }

            public static Boolean? ItemIsNotOccupied(IServiceProvider serviceProvider, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var itemEntity = itemsHelper.Find(itemId);

                if (itemEntity == null) return null;

                return ItemsFilter.IsNotOccupied(itemEntity);
            }

            /// <summary>
            /// Same ordering rule as the list form of ItemTypeIs: null at the first missing id,
            /// false at the first occupied item, true for an empty sequence.
            /// </summary>
            public static Boolean? ItemIsNotOccupied(IServiceProvider serviceProvider, IEnumerable<Int32> itemIds)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
                if (itemIds == null) throw new ArgumentNullException("itemIds");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                foreach (var id in itemIds)
                {
                    var itemEntity = itemsHelper.Find(id);
                    if (itemEntity == null) return null;

                    if (!ItemsFilter.IsNotOccupied(itemEntity)) return false;
                }

                return true;
            }

            public static Boolean? PlaycardHasItemInSlot(IServiceProvider serviceProvider, Int32 playcardItemId, ItemSlot itemSlot)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);
                if (playcardEntity == null) return null;

                var playcardComponent = itemsHelper.GetPlaycard(playcardEntity);

                // Each slot field holds an equipped item id, and zero means the slot is empty.
                // Only the selected slot is read.
                var result = 0;

                switch (itemSlot)
                {
                    case ItemSlot.Utility:
                        result = playcardComponent.UtilityItemId;
                        break;
                    case ItemSlot.Skin:
                        result = playcardComponent.SkinItemId;
                        break;
                    case ItemSlot.Ammo:
                        result = playcardComponent.AmmoItemId;
                        break;
                    case ItemSlot.Armor:
                        result = playcardComponent.ArmorItemId;
                        break;
                    default:
                        throw new InvalidOperationException(String.Format("Unknown items slot {0}.", itemSlot));
                }

                return result != 0;
            }

            public static Boolean? PlaycardIsNotBusy(IServiceProvider serviceProvider, Int32 playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);

                if (playcardEntity == null) return null;

                return PlaycardsFilter.IsNotBusy(playcardEntity);
            }

            public static Boolean? PlaycardIsBusy(IServiceProvider serviceProvider, Int32 playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);

                if (playcardEntity == null) return null;

                return PlaycardsFilter.IsBusy(playcardEntity);
            }

            public static Boolean? PlaycardIsNotInSquad(IServiceProvider serviceProvider, Int32 playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);

                if (playcardEntity == null) return null;

                return PlaycardsFilter.IsNotInSquad(playcardEntity);
            }

            public static Boolean? SquadNumberIsNotOutOfRange(IServiceProvider serviceProvider, Int32 squadOrdinalNumber)
            {
                var result = SquadNumberIsOutOfRange(serviceProvider, squadOrdinalNumber);

                return result == null ? null : !result.GetValueOrDefault();
            }

            /// <summary>
            /// Never returns null and does not touch the service provider. Valid squad numbers are
            /// 1 through 4 inclusive, so 0 and 5 are out of range while 1 and 4 are not.
            /// </summary>
            public static Boolean? SquadNumberIsOutOfRange(IServiceProvider serviceProvider, Int32 squadOrdinalNumber)
            {
                return squadOrdinalNumber < 1 || squadOrdinalNumber > 4;
            }

            public static Boolean? PlaycardIsInSquad(IServiceProvider serviceProvider, Int32 playcardItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);

                if (playcardEntity == null) return null;

                return PlaycardsFilter.IsInSquad(playcardEntity);
            }

            /// <summary>
            /// Null when either id is missing or the first entity has no playcard component. Only
            /// skins are restricted: any other item type returns true here, and a skin must appear
            /// in the playcard template's Skins list.
            /// </summary>
            public static Boolean? PlaycardCanEquipItem(IServiceProvider serviceProvider, Int32 playcardItemId, Int32 itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);
                var itemEntity = itemsHelper.Find(itemId);

                if (playcardEntity == null || itemEntity == null) return null;

                var playcardComponent = itemsHelper.GetPlaycard(playcardEntity);
                if (playcardComponent == null) return null;

                var itemComponent = itemsHelper.GetItem(itemEntity);

                var gameData = serviceProvider.Resolve<GameData>();
                var itemTemplate = gameData.GetItemTemplate(itemComponent.TemplateId);

                if (itemTemplate.Type == ItemType.PlaycardSkin)
                {
                    var playcardTemplate = gameData.GetPlaycardTemplate(playcardComponent.TemplateId);
                    var skinTemplate = gameData.GetPlaycardSkinTemplate(itemComponent.TemplateId);

                    if (!playcardTemplate.Skins.Contains(skinTemplate)) return false;
                }

                return true;
            }

            /// <summary>
            /// Null when the card, its components or its current level template cannot be found.
            /// </summary>
            public static Boolean? PlaycardCanBeUpgraded(IServiceProvider serviceProvider, Int32 playcardItemId, Boolean isPaid)
            {
                if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();

                var playcardEntity = itemsHelper.Find(playcardItemId);

                if (playcardEntity == null) return null;

                var itemComponent = itemsHelper.GetItem(playcardEntity);
                var playcardComponent = itemsHelper.GetPlaycard(playcardEntity);
                if (playcardComponent == null || itemComponent == null) return null;

                var gameData = serviceProvider.Resolve<GameData>();
                var levelTemplate = gameData.FindPlaycardLevelTemplate(playcardComponent.Level);
                if (levelTemplate == null) return null;

                // The sign of the required count is ignored. A level whose requirement works out
                // to zero always reports false, even for paid upgrades.
                var needPlaycards = Math.Abs(levelTemplate.PlaycardsForUpgrade);
                if (needPlaycards < 1)
                    return false;

                // A paid upgrade skips the duplicate-count check.
                if (isPaid) return true;

                // One copy is kept back as the card being upgraded. With a requirement of 2, a
                // quantity of 3 passes and a quantity of 2 does not.
                return itemComponent.Quantity - 1 >= needPlaycards;
            }
        }
    }
}
