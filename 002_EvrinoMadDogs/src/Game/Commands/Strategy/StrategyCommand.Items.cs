/*
 * Adds and removes inventory items for a strategy command, changing item entities in the context's
 * game world and recording each change as events on the context. The public entry points AddItem,
 * SubtractItem and AddDrop fix the sign of the quantity and pass it to ModifyItems. ModifyItems
 * dispatches by item type: playcards, cars, weapons, tokens, chests and opened cases go to their
 * own routines, and everything else uses a shared stack logic with capacity capping. The quantity
 * travels by ref, so on return it holds the amount actually applied after capping or a shortage.
 * The instance methods near the end act on one item entity by id: splitting it, removing it,
 * changing its quantity or changing its occupation.
 */
#region Usings

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand : Command
    {
        /// <summary>
        /// Group of methods for adding and subtracting items.
        /// </summary>
        protected partial class Items
        {
            /// <summary>
            /// Picks one entry from a drop table with the context random and grants a random
            /// quantity of it. Entries for locked items are skipped. A playcard the player already
            /// owns gets its chance recomputed by the shop formula. Returns false when no entry
            /// qualifies or the rolled quantity is zero. Otherwise it returns the ModifyItems
            /// result, which can also be false when capping leaves nothing to add.
            /// </summary>
            public static bool AddDrop(IEnumerable<ItemDrop> drop, ExecutionContext context, bool skipErrors = false)
            {
                if (drop == null)
                    throw new ArgumentNullException(nameof(drop));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                var items = context.Resolve<ItemsHelper>();
                var player = context.Resolve<PlayerHelper>();
                // Read once before the loop and used as a second unlock source next to the item's
                // own check.
                var unlockedItems = player.UnlockedItems;
                var gameRandom = context.Random;

                var magicBag = new MagicBag<ItemDrop>(20);

                foreach (var item in drop)
                {
                    // An entry is kept if either check reports it unlocked; only items that fail
                    // both checks are left out of the bag.
                    if (!item.Item.IsUnloked(player) && !unlockedItems.Contains(item.Item.Id))
                        continue;

                    var dropChance = item.DropChance;

                    if (item.Item.Type == ItemType.Playcard)
                    {
                        var quantity = items.GetQuantity(item.Item.Id);
                        // Only duplicates are re-weighted: the formula receives the table chance
                        // and the owned count, and with nothing owned the table chance is used
                        // unchanged.
                        if (quantity > 0)
                            dropChance = context.GameData.ShopSettings.PlaycardDuplicateDropChanceFormula.InvokeSafe(dropChance, quantity, 0f, context.Log);
                    }

                    // Every entry that passed the unlock check is registered with its final
                    // chance, so Choose below draws from these entries only.
                    magicBag.Add(item, dropChance);
                }

                // An empty bag returns before Choose is called and before any random number is
                // consumed.
                if (magicBag.Count == 0)
                    return false;

                var selectedDrop = magicBag.Choose(gameRandom);
                // QuantityMax + 1 makes QuantityMax reachable under an exclusive upper bound, e.g.
                // min 1 and max 3 yields 1, 2 or 3. Math.Abs turns a negative roll positive, so a
                // drop only ever adds.
                var quantityToAdd = Math.Abs(gameRandom.Next(selectedDrop.QuantityMin, selectedDrop.QuantityMax + 1));
                var itemTemplateId = selectedDrop.Item.Id;

                // A zero roll, for example with QuantityMin 0, returns false without touching the
                // inventory and without emitting any events.
                if (quantityToAdd == 0)
                    return false;

                // Goes through the id overload, which looks the template up again. ignoreCap keeps
                // its default of false, so storage capacity still applies to drops.
                return ModifyItems(itemTemplateId, ref quantityToAdd, context, skipErrors: skipErrors);
            }

            #region AddItems

            /// <summary>
            /// storeNotification false keeps the ItemsChangedEvent notifications of this grant out
            /// of the command's events.
            /// </summary>
            public static bool AddItem(string itemTemplateId, int quantity, ExecutionContext context,
                ItemFlags? itemFlags = null, bool skipErrors = false, bool ignoreCap = false, bool storeNotification = true)
            {
                if (itemTemplateId == null)
                    throw new ArgumentNullException(nameof(itemTemplateId));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // Resolves the template by id and hands over to the template overload, which
                // applies the sign, the capping and the notification filtering.
                return AddItem(context.GameData.GetItemTemplate(itemTemplateId), quantity, context, itemFlags, skipErrors, ignoreCap, storeNotification);
            }

            /// <summary>
            /// Unlike the AddItem id overload, this goes straight to ModifyItems, so there is no
            /// event filtering on the removal path.
            /// </summary>
            public static bool SubtractItem(string itemTemplateId, int quantity, ExecutionContext context,
                ItemFlags? itemFlags = null, bool skipErrors = false)
            {
                if (itemTemplateId == null)
                    throw new ArgumentNullException(nameof(itemTemplateId));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // The sign is forced negative, so passing 5 or -5 both remove 5. Math.Abs throws
                // OverflowException for int.MinValue.
                quantity = -Math.Abs(quantity);
                return ModifyItems(itemTemplateId, ref quantity, context, itemFlags, skipErrors);
            }

            public static bool AddItem(ItemTemplate itemTemplate, int quantity, ExecutionContext context,
                ItemFlags? itemFlags = null, bool skipErrors = false, bool ignoreCap = false, bool storeNotification = true)
            {
                if (itemTemplate == null)
                    throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // The event count is captured before the change, so RemoveItemsChangedEvents gets
                // the index where this grant's events begin and earlier events stay out of its
                // range.
                var firstEventIndex = context.Events.Count;
                // Forces an addition: AddItem(t, -3) adds 3. The capped amount written back by
                // ModifyItems stays local because this quantity parameter is not ref.
                quantity = Math.Abs(quantity);
                var result = ModifyItems(itemTemplate, ref quantity, context, itemFlags, skipErrors, ignoreCap);
                // The result is computed before the filtering, so suppressing notifications never
                // changes the returned value.
                if (!storeNotification)
                    RemoveItemsChangedEvents(context, firstEventIndex);
                return result;
            }

            public static bool SubtractItem(ItemTemplate itemTemplate, int quantity, ExecutionContext context,
                ItemFlags? itemFlags = null, bool skipErrors = false)
            {
                if (itemTemplate == null)
                    throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                quantity = -Math.Abs(quantity);
                return ModifyItems(itemTemplate, ref quantity, context, itemFlags, skipErrors);
            }

            #endregion

            #region AddItemsHelpers

            private static bool ModifyItems(string itemTemplateId, ref int quantity,
                ExecutionContext context, ItemFlags? itemFlags = null, bool skipErrors = false, bool ignoreCap = false)
            {
                if (itemTemplateId == null)
                    throw new ArgumentNullException(nameof(itemTemplateId));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // Only a lookup step; the template overload does all of the work and writes the
                // applied amount back through the same ref.
                return ModifyItems(context.GameData.GetItemTemplate(itemTemplateId), ref quantity, context, itemFlags, skipErrors, ignoreCap);
            }

            private static bool ModifyItems(ItemTemplate itemTemplate, ref int quantity,
                ExecutionContext context, ItemFlags? itemFlags = null, bool skipErrors = false, bool ignoreCap = false)
            {
                bool result;

                // Special item types are handled by their own routines and usually return early.
                // Only EventKey, a Weapon removal, and a Case that isn't opened as an addition,
                // continue to the default stack logic.
                switch (itemTemplate.Type)
                {
                    case ItemType.Playcard:
                        // Playcards receive ignoreCap but no itemFlags, because their flags come
                        // from the playcard template.
                        result = AddPlaycard(itemTemplate, ref quantity, context, ignoreCap, skipErrors);
                        return result;

                    case ItemType.Car:
                        // Cars get the flags and skipErrors but no ignoreCap; this path has no
                        // capacity check for cars.
                        result = AddCar(itemTemplate, ref quantity, context, itemFlags, skipErrors);
                        return result;

                    // Added weapons each get their own entity with a weapon level; removal goes
                    // the default way below.
                    case ItemType.Weapon:
                        if (quantity > 0)
                        {
                            // AddWeapon takes the quantity by value and never caps it, so the
                            // caller's ref quantity stays at the requested amount.
                            result = AddWeapon(itemTemplate, quantity, context, itemFlags);
                            return result;
                        }
                        // A weapon quantity of zero also falls through; the default path then
                        // emits an ItemsChangedEvent with no change and returns false.
                        break;

                    case ItemType.BuffToken:
                        result = AddBuff(itemTemplate, ref quantity, context, skipErrors);
                        return result;

                    case ItemType.UpgradeToken:
                        result = ApplyUpgradeToken(itemTemplate, ref quantity, context, skipErrors);
                        return result;

                    case ItemType.TrialToken:
                        result = AddTrial(itemTemplate, ref quantity, context, skipErrors);
                        return result;

                    case ItemType.BattlePass:
                        result = AddBattlePass(itemTemplate, ref quantity, context, skipErrors);
                        return result;

                    case ItemType.FreeHealingToken:
                        result = ApplyFreeHealingToken(itemTemplate, ref quantity, context);
                        return result;

                    case ItemType.PremiumCarToken:
                        result = ApplyPremiumCarToken(itemTemplate, ref quantity, context);
                        return result;

                    case ItemType.PeriodicRewardToken:
                        result = ApplyPeriodicRewardToken(itemTemplate, ref quantity, context);
                        return result;

                    case ItemType.Chest:
                        result = OpenChest(itemTemplate, ref quantity, context);
                        return result;

                    case ItemType.EventKey:
                        // The reward routine runs first and may adjust quantity through ref. The
                        // key is then stored by the default path using whatever quantity remains.
                        AddEventKeyReward(itemTemplate, ref quantity, context);
                        break;

                    case ItemType.Case:
                        // ignore all items except opened Case
                        var caseTemplate = context.GameData.GetCaseTemplate(itemTemplate.Id);
                        // Unopened cases and case removals are stored or taken as ordinary stacked
                        // items below.
                        if (caseTemplate.IsOpen && quantity > 0)
                        {
                            result = AddOpenCase(caseTemplate, quantity, context, itemFlags);
                            return result;
                        }
                        break;
                }

                // processing other items in default way

                var items = context.GameWorld.Strategy.Items;
                // Keeps the requested amount before capping. For example, a request of +10 with
                // room for 4 leaves quantityTotal at 10 and quantity at 4, and the event carries
                // both.
                var quantityTotal = quantity;
                // This snapshot is taken before any change. It feeds the capping, the event's
                // before value and the energy timer helpers.
                var itemTemplateQuantityWas = items.GetQuantity(itemTemplate.Id);

                // apply capping only if quantity > 0; ignore capping when "ignoreCap" is true
                var thresholdReached = !ignoreCap && ApplyCapacityLimit(itemTemplate, itemTemplateQuantityWas, ref quantity, items);

                // remove existing items
                if (quantity < 0)
                {
                    var quantityToRemove = Math.Abs(quantity);
                    // Only entities that are neither occupied nor equipped are candidates, so an
                    // item in use is never consumed by this path.
                    var entities = items.List(ItemsFilter.IsNotOccupied, ItemsFilter.IsNotEquiped);
                    foreach (var entity in entities)
                    {
                        var item = items.GetItem(entity);
                        if (item.TemplateId != itemTemplate.Id)
                            continue;

                        // When itemFlags is given, a stack must have all of those flags set and
                        // may have more; null matches any stack.
                        if (itemFlags != null && (item.Flags & itemFlags.Value) != itemFlags.Value)
                            continue;

                        // Stacks are consumed in list order. A larger stack is reduced and ends
                        // the loop; a stack that is equal or smaller is deleted whole. Example:
                        // removing 5 from stacks of 3 and 4 deletes the first (2 still needed) and
                        // leaves the second at 2.
                        if (item.Quantity > quantityToRemove)
                        {
                            item.Quantity += -quantityToRemove;
                            quantityToRemove = 0;
                            break;
                        }

                        quantityToRemove -= item.Quantity;
                        entity.Delete();
                    }

                    // Leaves quantity as the amount actually removed. A request of -5 with only 3
                    // available ends with quantityToRemove 2 and quantity -3.
                    quantity = quantity + quantityToRemove;

                    // The shortage check runs after the loop, so with skipErrors the partial
                    // removal stands and only the removed part is reported.
                    if (quantityToRemove > 0 && !skipErrors)
                    {
                        throw new InvalidOperationException("Not enough items of type " + itemTemplate.Id + ".");
                    }
                }
                else if (quantity > 0)
                {
                    // add new items
                    var initialFlags = itemFlags ?? itemTemplate.InitialFlags;
                    // Non-stackable items get one entity per unit, each with quantity 1; adding 3
                    // creates 3 entities.
                    if ((initialFlags & ItemFlags.NotStackable) == ItemFlags.NotStackable)
                    {
                        for (var i = 0; i < quantity; i++)
                            EntityWorldUtils.CreateItem(context.GameWorld.World, items.GetNextItemId(), itemTemplate, 1);
                    }
                    else
                    {
                        // Merges into the first unequipped stackable stack of this template whose
                        // flags exactly equal initialFlags. Stacks with different flags stay
                        // separate, and if none matches a new stack is created.
                        var existingItemEntity = items.List(ItemsFilter.WithTemplateId(itemTemplate.Id), ItemsFilter.IsNotEquiped, ItemsFilter.IsStackable)
                            .Select(items.GetItem).FirstOrDefault(it => it.Flags == initialFlags);

                        if (existingItemEntity != null)
                            existingItemEntity.Quantity += quantity;
                        else
                            EntityWorldUtils.CreateItem(context.GameWorld.World, items.GetNextItemId(), itemTemplate, quantity, initialFlags);
                    }

                    // Type-specific follow-up runs only for additions; for a car shell this
                    // cancels any running reload for the same id.
                    switch (itemTemplate.Type)
                    {
                        case ItemType.UtilityItem:
                            context.Events.Add(new UtilityItemAddedEvent(itemTemplate.Id));
                            break;

                        case ItemType.ArmorItem:
                            context.Events.Add(new ArmorItemAddedEvent(itemTemplate.Id));
                            break;

                        case ItemType.AmmoItem:
                            context.Events.Add(new AmmoItemAddedEvent(itemTemplate.Id));
                            break;

                        case ItemType.CarShell:
                            PremiumCarHelper.CancelCarReloadingIfExist(itemTemplate.Id, context);
                            break;
                    }
                }

                // special quantity spent log
                if (quantity < 0)
                {
                    // Matched on template id strings. By this point quantity is the amount really
                    // removed, so MoneySpentEvent reports the actual spend after any shortage.
                    switch (itemTemplate.Id)
                    {
                        case "Money":
                        case "RealMoney":
                            context.Events.Add(new MoneySpentEvent(itemTemplate.Id, Math.Abs(quantity)));
                            break;

                        case "PveEnergy":
                            var playerHelper = context.Resolve<PlayerHelper>();
                            // The energy helpers receive the totals before and after the spend to
                            // decide whether their starting time needs setting.
                            playerHelper.SetPveEnergyStartingTimeAfterSpentIfNecessary(itemTemplateQuantityWas, items.GetQuantity(itemTemplate.Id));
                            break;
                        case "EventEnergy":
                            var gameEventHelper = context.Resolve<GameEventHelper>();
                            gameEventHelper.SetGameEventEnergyStartingTimeAfterSpentIfNecessary(itemTemplateQuantityWas, items.GetQuantity(itemTemplate.Id));
                            break;
                    }
                }

                // Emitted on every default-path call, even when nothing changed. It carries the
                // before and after totals, the requested amount, the cap flag, the type and the
                // applied amount.
                context.Events.Add(new ItemsChangedEvent(itemTemplate.Id, itemTemplateQuantityWas, items.GetQuantity(itemTemplate.Id),
                    quantityTotal, thresholdReached, itemTemplate.Type, quantity));

                // False when capping or a shortage left nothing applied, for example when adding
                // to an item already at full capacity.
                result = quantity != 0;
                return result;
            }


            /// <summary>
            /// Clamps an addition to the remaining storage room and returns true when it had to.
            /// Removals and zero return false untouched, as do the unlimited sentinel and amounts
            /// that fit. Example: capacity 10, owned 7, adding 5 gives quantity 3 and true. Owning
            /// 12 against a capacity of 10 gives 0 through Math.Max.
            /// </summary>
            private static bool ApplyCapacityLimit(ItemTemplate itemTemplate,
                int originalQuantity, ref int quantity, ItemsHelper items)
            {
                if (quantity <= 0)
                    return false;

                var capacity = items.GetStorageCapacity(itemTemplate.Id);
                if (capacity == ItemsHelper.UNLIMITED_CAPACITY || originalQuantity + quantity <= capacity)
                    return false;

                quantity = Math.Max(capacity - originalQuantity, 0);
                return true;
            }

            /// <summary>
            /// Each unit is opened separately, with one Cases.AddDrop roll and one
            /// CaseWasOpenedEvent per case, and the case itself is not stored. Returns true for any
            /// positive quantity whatever the drops produced.
            /// </summary>
            private static bool AddOpenCase(CaseTemplate caseTemplate, int quantity, ExecutionContext context, ItemFlags? itemFlags)
            {
                var gameRandom = context.Random;

                for (var i = 0; i < quantity; i++)
                {
                    var itemsWithQuantity = Cases.AddDrop(caseTemplate, gameRandom, context, itemFlags, ItemFlags.NotDroppedInCase);
                    context.Events.Add(new CaseWasOpenedEvent(caseTemplate.Id, itemsWithQuantity));
                }

                return quantity > 0;
            }

            #endregion

            #region Cars

            private static bool AddCar(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, ItemFlags? itemFlags = null, 
                bool skipErrors = false)
            {
                if (itemTemplate == null)
                    throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // Resolves the car template by the item id and forwards the ref quantity, so the
                // applied amount reaches ModifyItems' caller.
                return AddCar(context.GameData.GetCarTemplate(itemTemplate.Id), ref quantity , context, itemFlags, skipErrors);
            }

            /// <summary>
            /// Zero returns false before anything else happens. A premium car that is already owned
            /// returns false for both adds and removals, without events. Removal mirrors the
            /// default stack removal but walks only car entities. Otherwise the method returns
            /// true, even after a partial removal under skipErrors.
            /// </summary>
            private static bool AddCar(CarTemplate carTemplate, ref int quantity, ExecutionContext context, ItemFlags? itemFlags = null, bool skipErrors = false)
            {
                if (carTemplate == null)
                    throw new ArgumentNullException(nameof(carTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));
                if (quantity == 0)
                    return false;

                var items = context.Resolve<ItemsHelper>();
                var carTemplateId = carTemplate.Id;
                var itemTemplateQuantityWas = items.GetQuantity(carTemplate.Id);
                if (carTemplate.IsPremium && itemTemplateQuantityWas > 0)
                    return false;

                // The requested amount is saved before the removal loop rewrites quantity, so the
                // event can report both values.
                var quantityTotal = quantity;

                if (quantity < 0)
                {
                    var quantityToRemove = Math.Abs(quantity);
                    // ListCars restricts the candidates to car entities that are neither occupied
                    // nor equipped.
                    var entities = items.ListCars(ItemsFilter.IsNotOccupied, ItemsFilter.IsNotEquiped);
                    foreach (var entity in entities)
                    {
                        var item = items.GetItem(entity);
                        if (item.TemplateId != carTemplateId)
                            continue;

                        if (itemFlags != null && (item.Flags & itemFlags.Value) != itemFlags.Value)
                            continue;

                        if (item.Quantity > quantityToRemove)
                        {
                            item.Quantity += -quantityToRemove;
                            quantityToRemove = 0;
                            break;
                        }

                        quantityToRemove -= item.Quantity;
                        entity.Delete();
                    }

                    // As in the default path, quantity becomes the amount actually removed: -3
                    // requested with 1 car available ends as -1 when skipErrors is set.
                    quantity = quantity + quantityToRemove;

                    if (quantityToRemove > 0 && !skipErrors)
                    {
                        throw new InvalidOperationException("Not enough items of type " + carTemplateId + ".");
                    }
                }
                else
                {
                    // add new items
                    var initialFlags = itemFlags ?? carTemplate.Item.InitialFlags;

                    for (var i = 0; i < quantity; i++)
                    {
                        var itemId = items.GetNextItemId();
                        // The CarComponent reuses the item id, so the car data and its item entity
                        // share one id.
                        var car = new CarComponent { Id = itemId, TemplateId = carTemplate.Id };

                        // NotStackable is forced, so every car stays its own entity even when the
                        // template flags would allow stacking.
                        var item = EntityWorldUtils.CreateItem(context.GameWorld.World, itemId, carTemplate.Item, 1, initialFlags | ItemFlags.NotStackable);
                        item.AddComponent(car);
                        
                        if (carTemplate.IsPremium)
                            item.AddComponent(new PremiumCarComponent { Status = PremiumCarStatus.Trial, TimeUntilEnd = 0L });

                        // Refresh is called after the components are attached, as in every
                        // creation path in this class that adds components.
                        item.Refresh();

                        context.Events.Add(new CarAddedEvent(carTemplate.Id));
                    }
                }

                // Cars are never capped here, so thresholdReached is always reported as false.
                context.Events.Add(new ItemsChangedEvent(carTemplate.Id, itemTemplateQuantityWas, items.GetQuantity(carTemplate.Id),
                    quantityTotal, false, ItemType.Car, quantity));

                return true;
            }

            #endregion

            #region Weapons

            /// <summary>
            /// Weapons are never stacked: each unit is its own entity carrying a level 1
            /// WeaponComponent with no modifications.
            /// </summary>
            private static bool AddWeapon(ItemTemplate itemTemplate, int quantity, ExecutionContext context, ItemFlags? itemFlags)
            {
                var items = context.Resolve<ItemsHelper>();
                var itemTemplateQuantityWas = items.GetQuantity(itemTemplate.Id);
                var initialFlags = itemFlags ?? itemTemplate.InitialFlags;

                for (var i = 0; i < quantity; i++)
                {
                    var itemId = items.GetNextItemId();
                    var item = EntityWorldUtils.CreateItem(context.GameWorld.World, itemId, itemTemplate, 1, initialFlags | ItemFlags.NotStackable);
                    item.AddComponent(new WeaponComponent { Id = itemId, TemplateId = itemTemplate.Id, Level = 1, WeaponModificationTemplateIds = new OrderedSet<string>() });
                    item.Refresh();
                }

                // With no capping, the requested and applied amounts in the event are the same
                // number.
                context.Events.Add(new ItemsChangedEvent(itemTemplate.Id, itemTemplateQuantityWas, items.GetQuantity(itemTemplate.Id),
                    quantity, false, ItemType.Weapon, quantity));

                return true;
            }

            #endregion

            #region Playcards

            private static bool AddPlaycard(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool ignoreCap, bool skipErrors = false)
            {
                if (itemTemplate == null)
                    throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // Resolves the playcard template by the item id, forwarding ignoreCap, skipErrors
                // and the ref quantity.
                return AddPlaycard(context.GameData.GetPlaycardTemplate(itemTemplate.Id), ref quantity, context, ignoreCap, skipErrors);
            }

            /// <summary>
            /// Keeps a single playcard entity per template, taking the first one listed. A removal
            /// must leave at least 1. The first grant creates the entity and caps it by the level 1
            /// cap; later grants are capped by the entity's current cap. ignoreCap skips both caps.
            /// Returns true for any non-zero request, even when capping leaves nothing to add.
            /// </summary>
            private static bool AddPlaycard(PlaycardTemplate playcardTemplate, ref int quantity, ExecutionContext context, bool ignoreCap, bool skipErrors = false)
            {
                if (playcardTemplate == null)
                    throw new ArgumentNullException(nameof(playcardTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));
                if (quantity == 0)
                    return false;

                var items = context.Resolve<ItemsHelper>();
                var playcardEntity = items.ListPlaycards(playcardTemplate.Id).FirstOrDefault();
                var quantityTotal = quantity;
                var itemTemplateQuantityWas = items.GetQuantity(playcardTemplate.Id);
                var thresholdReached = false;

                if (quantity < 0)
                {
                    var item = items.GetItem(playcardEntity);
                    // Example: with 4 owned, removing 5 or 4 drops below 1. That throws unless
                    // skipErrors is set, in which case quantity becomes -(4 - 1) = -3, leaving 1.
                    if (item.Quantity + quantity < 1)
                    {
                        if (!skipErrors)
                            throw new InvalidOperationException("Not enough items of type " + playcardTemplate.Id + ". For Playcards should left at least 1 item.");
                        quantity = -(item.Quantity - 1);
                    }
                    // A non-zero change here emits its own ItemsChangedEvent from
                    // ModifyInstanceQuantity, in addition to the summary event at the end of this
                    // method.
                    ModifyInstanceQuantity(item.Id, quantity, context);
                }
                else if (playcardEntity == null)
                {
                    var itemId = items.GetNextItemId();
                    // The new card starts at level 1 with evasion, speed and action points from
                    // the template, all bonuses at zero, and empty talent and equipment sets.
                    var playcard = new PlaycardComponent
                    {
                        Id = itemId,
                        TemplateId = playcardTemplate.Id,
                        Level = 1,
                        Evasion = playcardTemplate.Evasion,
                        Speed = playcardTemplate.Speed,
                        ActionPoints = playcardTemplate.ActionPoints,
                        RangedAccuracyBonus = 0.0f,
                        MeleeAccuracyBonus = 0.0f,
                        MeleeDamageBonus = 0,
                        RangedCriticalStrikeChanceBonus = 0.0f,
                        MeleeCriticalStrikeChanceBonus = 0.0f,
                        TalentTemplateIds = new OrderedSet<string>(),
                        EquippedItems = new HashSet<string>()
                    };

                    var capByLevel = items.GetPlaycardCapByLevel(1);
                    // Example: a level 1 cap of 10 and a first grant of 15 creates the card with
                    // 10 and marks the threshold as reached.
                    if (!ignoreCap && quantity > capByLevel)
                    {
                        quantity = capByLevel;
                        thresholdReached = true;
                    }

                    // The template's NotStackable flag is cleared and NotDeletable is added, so
                    // the single playcard entity holds the whole count as one stack.
                    playcardEntity = EntityWorldUtils.CreateItem(context.GameWorld.World, itemId, playcardTemplate.Item,
                        quantity, (playcardTemplate.Item.InitialFlags & ~ItemFlags.NotStackable) | ItemFlags.NotDeletable);
                    playcardEntity.AddComponent(playcard);
                    playcardEntity.Refresh();

                    // PlaycardAddedEvent is emitted only on first acquisition; later grants only
                    // change the quantity.
                    context.Events.Add(new PlaycardAddedEvent(playcardTemplate.Id));
                }
                else
                {
                    var item = items.GetItem(playcardEntity);
                    var possibleCap = items.GetPlaycardCap(playcardEntity);

                    // Example: 8 owned, a cap of 10 and +5 gives 13, which is over the cap, so
                    // quantity becomes 2. Math.Max keeps it at 0 if the card is already above its
                    // cap.
                    var resultQuantity = item.Quantity + quantity;
                    if (!ignoreCap && resultQuantity > possibleCap)
                    {
                        quantity = Math.Max(possibleCap - item.Quantity, 0);
                        thresholdReached = true;
                    }

                    // If capping reduced the amount to 0, ModifyInstanceQuantity returns without
                    // changing anything or emitting an event.
                    ModifyInstanceQuantity(item.Id, quantity, context);
                }

                context.Events.Add(new ItemsChangedEvent(playcardTemplate.Id, itemTemplateQuantityWas, items.GetQuantity(playcardTemplate.Id),
                    quantityTotal, thresholdReached, ItemType.Playcard, quantity));

                return true;
            }

            #endregion

            #region ItemInstances

            /// <summary>
            /// Splits one unit off a stack into a new entity and returns the new id. A single-unit
            /// item returns its own id, with no change and no event. The template total does not
            /// change, so only an ItemUnstackedEvent is emitted, reporting the source stack going
            /// from, for example, 5 to 4.
            /// </summary>
            public static int UnstackInstance(int itemId, ExecutionContext context)
            {
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                var items = context.Resolve<ItemsHelper>();
                var entity = items.Get(itemId);
                var item = items.GetItem(entity);
                if (item.Quantity == 1)
                    return item.Id;

                var itemTemplate = context.GameData.GetItemTemplate(item.TemplateId);
                var newItemId = items.GetNextItemId();
                var newEntity = EntityWorldUtils.CreateItem(context.GameWorld.World, newItemId, itemTemplate, 1,
                    item.Flags | ItemFlags.NotStackable);
                var newItem = items.GetItem(newEntity);
                newItem.Flags = item.Flags;

                item.Quantity--;

                context.Events.Add(new ItemUnstackedEvent(itemTemplate.Id, item.Quantity + 1, item.Quantity));

                return newItem.Id;
            }

            /// <summary>
            /// An unknown id is silently ignored. The total is read after Delete and the removed
            /// quantity is added back to form the before value, e.g. removing a stack of 3 when the
            /// total then reads 4 reports 7 to 4.
            /// </summary>
            public static void RemoveInstance(int itemId, ExecutionContext context)
            {
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                var items = context.Resolve<ItemsHelper>();
                var entity = items.Find(itemId);
                if (entity == null)
                    return;

                var item = items.GetItem(entity);

                var itemTemplate = context.GameData.GetItemTemplate(item.TemplateId);

                entity.Delete();

                var itemTemplateQuantityWas = items.GetQuantity(item.TemplateId);
                context.Events.Add(new ItemsChangedEvent(item.TemplateId, itemTemplateQuantityWas + item.Quantity, itemTemplateQuantityWas,
                    -item.Quantity, false, itemTemplate.Type, -item.Quantity));
            }

            /// <summary>
            /// Zero is a no-op. A result of exactly zero removes the instance through
            /// RemoveInstance, which emits the event. A negative result throws unless skipErrors is
            /// set, in which case the whole instance is removed. Otherwise the quantity is adjusted
            /// and the after value is computed as the before total plus the change.
            /// </summary>
            public static void ModifyInstanceQuantity(int itemId, int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                if (quantity == 0)
                    return;

                var items = context.Resolve<ItemsHelper>();
                var entity = items.Get(itemId);
                var item = items.GetItem(entity);

                var itemTemplate = context.GameData.GetItemTemplate(item.TemplateId);

                // Example: an instance holding 3 changed by -3 is removed. Changed by -5, it
                // throws, or with skipErrors it is removed.
                if (item.Quantity + quantity <= 0)
                {
                    if (item.Quantity + quantity < 0 && !skipErrors)
                        throw new InvalidOperationException(string.Format("Not enought items of type {0} in item instance with id {1}.", item.TemplateId, item.Id));

                    RemoveInstance(itemId, context);
                }
                else
                {
                    var itemTemplateQuantityWas = items.GetQuantity(item.TemplateId);
                    item.Quantity += quantity;

                    context.Events.Add(new ItemsChangedEvent(item.TemplateId, itemTemplateQuantityWas, itemTemplateQuantityWas + quantity,
                        quantity, false, itemTemplate.Type, quantity));
                }
            }

            /// <summary>
            /// An unknown id is ignored, and a missing component counts as Occupation.None. Setting
            /// the same occupation returns without an event. None removes the component; any other
            /// value adds the component or updates it in place. Refresh runs only when a component
            /// is added or removed.
            /// </summary>
            public static void ChangeInstanceOccupation(int itemId, Occupation newOccupation, ExecutionContext context)
            {
                var items = context.Resolve<ItemsHelper>();
                var entity = items.Find(itemId);
                if (entity == null)
                    return;

                var item = items.GetItem(entity);
                var occupation = items.GetOccupation(entity);
                var oldOccupation = occupation?.Occupation ?? Occupation.None;

                if (oldOccupation == newOccupation)
                    return;

                if (newOccupation == Occupation.None)
                {
                    entity.RemoveComponent<OccupationComponent>();
                    entity.Refresh();
                }
                else
                {
                    if (occupation == null)
                    {
                        entity.AddComponent(new OccupationComponent {Occupation = newOccupation});
                        entity.Refresh();
                    }
                    else
                        occupation.Occupation = newOccupation;
                }

                context.Events.Add(new ItemOccupationChangedEvent(itemId, item.TemplateId, oldOccupation, newOccupation));
            }

            #endregion

            #region Buffs

            private static bool AddBuff(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
            {
                if (itemTemplate == null)
                    throw new ArgumentNullException(nameof(itemTemplate));
                if (context == null)
                    throw new ArgumentNullException(nameof(context));

                // Resolves the buff by the item's template id and forwards the ref quantity and
                // skipErrors to the buff overload.
                return AddBuff(context.GameData.GetBuff(itemTemplate.Id), ref quantity, context, skipErrors);
            }

            #endregion
        }
    }
}
