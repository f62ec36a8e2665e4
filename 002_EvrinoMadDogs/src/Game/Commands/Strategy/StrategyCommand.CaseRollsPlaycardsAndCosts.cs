/*
 * Builds the item drops for a case roll, moves items and playcards between playcard slots and the
 * squad, and charges or grants item quantities. Choose filters every candidate pool with IsDropped
 * and then fills an ItemsWithQuantity according to the drop type. The Playcards methods change
 * PlaycardComponent fields and the EquipedItemComponent of item entities, and record an event in
 * context.Events for each change. UpgradePlaycard prices the upgrade with GetPlaycardUpgradeCost
 * and adjusts it through BuffHelper. It then charges the cost through Items.SubtractCost and
 * grants experience through Items.AddReward. Those two methods walk their dictionary keys in
 * sorted order and pass each signed quantity to ModifyItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    using Reward = Dictionary<string, int>;

    public abstract partial class StrategyCommand : Command
    {
        #region Cases

        public partial class Cases
        {
            #region Public methods

            /// <summary>
            /// Returns the drop for one case slot. If variationality is set, quantity is split
            /// evenly over that many picks, and each picked item gets the rounded share. If
            /// variationality is null, quantity single picks are made and each adds 1, so the same
            /// item can build up a larger count. Currency-like types ignore the pools and add the
            /// whole quantity under a fixed key.
            /// </summary>
            public static ItemsWithQuantity Choose(CaseDropType type, int quantity, int? variationality, GameRandom random,
                ExecutionContext context, ItemFlags dropRestrictionFlags = ItemFlags.None, List<string> additionalPlaycardIds = null)
            {
                // Zero or negative requests are rejected before any helper or game data is
                // touched.
                if (quantity < 1) throw new ArgumentOutOfRangeException("quantity");

                var shop = context.Resolve<ShopHelper>().GetShop();
                var player = context.Resolve<PlayerHelper>();
                var items = context.Resolve<ItemsHelper>();
                // Template ids of the cars the player already owns. The car pool below leaves
                // these out, so a case never offers a duplicate car.
                var existingCars = items.ListCars().Select(items.GetCar).Select(c => c.TemplateId).ToHashSet();

                // Every pool is built whatever the drop type, and each uses the same IsDropped
                // check against the player, the shop's unlocked items and the restriction flags.
                var talents = context.GameData.GetTalentTemplates().Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags)).ToList();
                // Playcard pool entries are template ids of playcards that are not full. Extra ids
                // from the caller are appended unchanged.
                var playcards = items.GetNotFullPlaycards().Select(p => p.TemplateId).ToList();
                if (additionalPlaycardIds != null && additionalPlaycardIds.Any())
                {
                    playcards.AddRange(additionalPlaycardIds);
                }
                var cars = context.GameData.GetCarTemplates().Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags) && !existingCars.Contains(t.Item.Id)).ToList();
                var utilities = context.GameData.GetUtilityItemTemplates().Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags)).ToList();
                var skins = context.GameData.GetPlaycardSkinTemplates().Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags)).ToList();
                var firstAidItems = context.GameData.GetFirstAidItems().Where(t => t.Item.IsDropped(player, shop.UnlockedItems, dropRestrictionFlags)).ToList();

                var drop = new ItemsWithQuantity(quantity);
                string itemId;

                switch (type)
                {
                    case CaseDropType.Playcards:
                        if (variationality.HasValue)
                        {
                            // A negative variationality is treated as its absolute value.
                            variationality = Math.Abs(variationality.Value);
                            // Example: quantity 10 and variationality 3 gives 10/3 = 3.33, which
                            // rounds to 3, so up to three picks of 3 each, 9 in total. Math.Round
                            // rounds halves to even, so 10/4 = 2.5 becomes 2.
                            quantity = (int)Math.Round((float)quantity / (float)variationality.Value);

                            // The loop also stops early once the pool is empty, so the drop can
                            // hold fewer than variationality entries.
                            for (int i = 0; i < variationality.Value && playcards.Count > 0; i++)
                            {
                                itemId = random.Pull(playcards);
                                drop.Increment(itemId, quantity);
                            }
                        }
                        else if (playcards.Count > 0)
                        {
                            // Each iteration picks independently, so duplicates add up in the same
                            // entry through Increment.
                            for (int i = 0; i < quantity; i++)
                            {
                                itemId = random.Choose(playcards);
                                drop.Increment(itemId);
                            }
                        }
                        break;

                    case CaseDropType.Talent:
                        if (variationality.HasValue)
                        {
                            variationality = Math.Abs(variationality.Value);
                            quantity = (int)Math.Round((float)quantity / (float)variationality.Value);

                            for (int i = 0; i < variationality.Value && talents.Count > 0; i++)
                            {
                                itemId = random.Pull(talents).Item.Id;
                                drop.Increment(itemId, quantity);
                            }
                        }
                        else if (talents.Count > 0)
                        {
                            for (int i = 0; i < quantity; i++)
                            {
                                itemId = random.Choose(talents).Item.Id;
                                drop.Increment(itemId);
                            }
                        }
                        break;

                    case CaseDropType.UtilityItem:
                        if (variationality.HasValue)
                        {
                            variationality = Math.Abs(variationality.Value);
                            quantity = (int)Math.Round((float)quantity / (float)variationality.Value);

                            for (int i = 0; i < variationality.Value && utilities.Count > 0; i++)
                            {
                                itemId = random.Pull(utilities).Item.Id;
                                drop.Increment(itemId, quantity);
                            }
                        }
                        else if (utilities.Count > 0)
                        {
                            for (int i = 0; i < quantity; i++)
                            {
                                itemId = random.Choose(utilities).Item.Id;
                                drop.Increment(itemId);
                            }
                        }
                        break;

                    case CaseDropType.WeaponParts:
                        // Currency-like drops need no template pool and pass quantity through
                        // unchanged.
                        drop.Increment("WeaponParts", quantity);
                        break;

                    case CaseDropType.Money:
                        drop.Increment("Money", quantity);
                        break;

                    case CaseDropType.RealMoney:
                        drop.Increment("RealMoney", quantity);
                        break;

                    case CaseDropType.TournamentPoint:
                        drop.Increment("TournamentPoint", quantity);
                        break;

                    case CaseDropType.Car:
                        // Cars ignore variationality. One car is pulled per unit of quantity until
                        // either the pool or the quantity runs out.
                        while (cars.Count > 0 && quantity > 0)
                        {
                            itemId = random.Pull(cars).Item.Id;
                            drop.Increment(itemId);

                            quantity--;
                        }
                        break;

                    case CaseDropType.Skin:
                        if (variationality.HasValue)
                        {
                            variationality = Math.Abs(variationality.Value);
                            quantity = (int)Math.Round((float)quantity / (float)variationality.Value);

                            for (int i = 0; i < variationality.Value && skins.Count > 0; i++)
                            {
                                itemId = random.Pull(skins).Item.Id;
                                drop.Increment(itemId, quantity);
                            }
                        }
                        else if (skins.Count > 0)
                        {
                            for (int i = 0; i < quantity; i++)
                            {
                                itemId = random.Choose(skins).Item.Id;
                                drop.Increment(itemId);
                            }
                        }
                        break;

                    // Weapons and WeaponModification add nothing, so the returned drop stays empty
                    // for them.
                    case CaseDropType.Weapons:
                        break;

                    case CaseDropType.WeaponModification:
                        break;

                    case CaseDropType.DroneCharge:
                        drop.Increment("DroneCharge", quantity);
                        break;

                    case CaseDropType.PveEnergy:
                        drop.Increment("PveEnergy", quantity);
                        break;

                    case CaseDropType.FirstAidKit:
                        if (variationality.HasValue)
                        {
                            variationality = Math.Abs(variationality.Value);
                            quantity = (int)Math.Round((float)quantity / (float)variationality.Value);

                            for (int i = 0; i < variationality.Value && firstAidItems.Count > 0; i++)
                            {
                                itemId = random.Pull(firstAidItems).Item.Id;
                                drop.Increment(itemId, quantity);
                            }
                        }
                        else if (firstAidItems.Count > 0)
                        {
                            for (int i = 0; i < quantity; i++)
                            {
                                itemId = random.Choose(firstAidItems).Item.Id;
                                drop.Increment(itemId);
                            }
                        }
                        break;

                    case CaseDropType.Chest:
                        // Chest drops are stored under the "ChestBank" key, not "Chest".
                        drop.Increment("ChestBank", quantity);
                        break;

                    // Any enum value without its own case fails loudly instead of returning an
                    // empty drop.
                    default:
                        throw new InvalidOperationException(string.Format("Unknown value '{0}' of {1} enumeration.", type,
                            "CaseDropType"));
                }

                return drop;
            }

            #endregion Public methods
        }
        #endregion Cases

        #region Playcards

        /// <summary>
        /// Playcard operations on the strategy item world. Each one changes component state and
        /// then appends the matching event to context.Events.
        /// </summary>
        public static class Playcards
        {
            #region Public methods

            /// <summary>
            /// Clears one slot of a playcard and returns the item id it held, or 0 if the slot was
            /// empty. The item's EquipedItemComponent is removed, and the event is published, only
            /// when an entity with that id is found.
            /// </summary>
            public static int UnequipItemInSlot(int playcardItemId, ItemSlot slot, ExecutionContext context)
            {
                if (context == null) throw new ArgumentNullException("context");

                var playcard = context.GameWorld.Strategy.Items.GetPlaycard(playcardItemId);
                // The template is looked up only to supply its id to the unequip event.
                var playcardTemplate = context.GameData.GetPlaycardTemplate(playcard.TemplateId);

                var itemId = 0;
                switch (slot)
                {
                    case ItemSlot.Utility:
                        itemId = playcard.UtilityItemId;
                        // Each slot is reset to 0 before the entity lookup, so the playcard is
                        // cleared even if the item entity no longer exists.
                        playcard.UtilityItemId = 0;
                        break;

                    case ItemSlot.Skin:
                        itemId = playcard.SkinItemId;
                        playcard.SkinItemId = 0;
                        break;

                    case ItemSlot.Ammo:
                        itemId = playcard.AmmoItemId;
                        playcard.AmmoItemId = 0;
                        break;

                    case ItemSlot.Armor:
                        itemId = playcard.ArmorItemId;
                        playcard.ArmorItemId = 0;
                        break;

                    default:
                        throw new InvalidOperationException(string.Format("Unknown items slot {0}.", slot));
                }

                var itemEntity = context.GameWorld.Strategy.Items.Find(itemId);
                if (itemEntity != null)
                {
                    var itemComponent = context.GameWorld.Strategy.Items.GetItem(itemEntity);

                    #region Change item status

                    // Removing EquipedItemComponent is what marks the item as free again.
                    itemEntity.RemoveComponent<EquipedItemComponent>();
                    // Refresh lets the entity world re-evaluate the entity after its component set
                    // changed.
                    itemEntity.Refresh();

                    #endregion Change item status

                    #region Publish event

                    // The event carries both the item's id and template and the playcard's id and
                    // template, read before any further changes.
                    context.Events.Add(new ItemUnequipedEvent(itemComponent.Id, itemComponent.TemplateId, slot, playcard.Id, playcardTemplate.Id));

                    #endregion Publish event
                }

                return itemId;
            }

            /// <summary>
            /// Puts an item into the playcard slot that matches its template type. The item entity
            /// gets an EquipedItemComponent owned by the playcard, and an ItemEquipedEvent is
            /// recorded.
            /// </summary>
            public static void EquipItemInSlot(int playcardItemId, int itemId, ExecutionContext context)
            {
                if (context == null) throw new ArgumentNullException("context");
                var gameWorld = context.GameWorld;
                var items = gameWorld.Strategy.Items;

                var playcard = items.GetPlaycard(playcardItemId);
                var playcardTemplate = context.GameData.GetPlaycardTemplate(playcard.TemplateId);

                var entity = items.Get(itemId);
                var item = items.GetItem(entity);
                var itemTemplate = context.GameData.GetItemTemplate(item.TemplateId);
                var weaponTemplate = context.GameData.FindWeaponTemplate(item.TemplateId);

                ItemSlot slot;
                // Only skin, ammo, armor and utility templates map to a slot. Any other type
                // throws before the playcard is changed.
                switch (itemTemplate.Type)
                {
                    case ItemType.PlaycardSkin:
                        slot = ItemSlot.Skin;
                        break;

                    case ItemType.AmmoItem:
                        slot = ItemSlot.Ammo;
                        break;

                    case ItemType.ArmorItem:
                        slot = ItemSlot.Armor;
                        break;

                    case ItemType.UtilityItem:
                        slot = ItemSlot.Utility;
                        break;

                    default:
                        throw new InvalidOperationException(string.Format("Unknown items type {0}.", itemTemplate.Type));
                }

                switch (slot)
                {
                    case ItemSlot.Utility:
                        playcard.UtilityItemId = itemId;
                        break;

                    case ItemSlot.Skin:
                        playcard.SkinItemId = itemId;
                        break;

                    case ItemSlot.Armor:
                        playcard.ArmorItemId = itemId;
                        break;

                    case ItemSlot.Ammo:
                        playcard.AmmoItemId = itemId;
                        break;

                    default:
                        throw new InvalidOperationException(string.Format("Unknown items slot {0}.", slot));
                }

                #region Change items state

                // OwnerId links the equipped item back to the playcard that holds it.
                entity.AddComponent(new EquipedItemComponent { OwnerId = playcardItemId });
                entity.Refresh();

                #endregion Change items state

                #region Publish event

                context.Events.Add(new ItemEquipedEvent(itemId, itemTemplate.Id, slot, playcard.Id, playcardTemplate.Id));

                #endregion Publish event
            }

            /// <summary>
            /// Empties the target squad position first, then places the playcard there and
            /// recomputes the player's SquadPower. The recompute runs after the assignment so the
            /// new member is counted.
            /// </summary>
            public static void AddToSquad(int playcardItemId, int squadOrdinalNumber, ExecutionContext context)
            {
                var playcard = context.GameWorld.Strategy.Items.GetPlaycard(playcardItemId);
                // Any playcard already at this number is taken out of the squad and stripped of
                // its utility, ammo and armor before the new one takes its place.
                ClearSquadSlot(squadOrdinalNumber, context);

                playcard.SquadOrdinalNumber = squadOrdinalNumber;

                var items = context.Resolve<ItemsHelper>();
                var player = context.Resolve<PlayerHelper>().GetPlayer();
                player.SquadPower = items.GetSquadPower();

                context.Events.Add(new PlaycardAddedToSquadEvent(playcardItemId, squadOrdinalNumber));
            }

            /// <summary>
            /// Takes a playcard out of the squad by setting its ordinal to 0. The event reports the
            /// number it held before.
            /// </summary>
            public static void RemoveFromSquad(int playcardItemId, ExecutionContext context)
            {
                if (context == null) throw new ArgumentNullException("context");

                var playcard = context.GameWorld.Strategy.Items.GetPlaycard(playcardItemId);

                var squadOrdinalNumber = playcard.SquadOrdinalNumber;
                playcard.SquadOrdinalNumber = 0;

                context.Events.Add(new PlaycardRemovedFromSquadEvent(playcardItemId, squadOrdinalNumber));
            }

            /// <summary>
            /// Upgrades a playcard by one level. The cost and the consumed copies both come from
            /// the template for the current level, before Level is raised. Steps: charge the buffed
            /// cost, consume copies, raise the level, grant buffed experience, heal the wound,
            /// recompute squad power, then publish the event.
            /// </summary>
            public static void UpgradePlaycard(int playcardItemId, ExecutionContext context, bool isPaid = false)
            {
                if (context == null) throw new ArgumentNullException("context");

                var items = context.Resolve<ItemsHelper>();
                var buffs = context.Resolve<BuffHelper>();
                var playcardEntity = items.Get(playcardItemId);
                var playcard = items.GetPlaycard(playcardItemId);
                var playcardLevel = context.GameData.FindPlaycardLevelTemplate(playcard.Level);
                var playcardItem = items.GetItem(playcardEntity);

                #region Charge the playcard upgrade cost

                var cost = GetPlaycardUpgradeCost(playcardLevel, playcardItem, isPaid);
                if (cost != null)
                {
                    // Buffs may change the cost before it is subtracted. The buffed cost is also
                    // what the event reports.
                    cost = buffs.GetPlaycardUpgradeCost(cost);
                    Items.SubtractCost(cost, context);
                }

                #endregion Charge the playcard upgrade cost

                #region Update playcard quantity

                // A paid upgrade consumes only the spare copies, always keeping one. Example: it
                // needs 10 and holds 4, so it consumes min(10, 3) = 3. A free upgrade consumes the
                // full PlaycardsForUpgrade.
                var playcardsForUpgradeQuantity = isPaid
                    ? Math.Min(playcardLevel.PlaycardsForUpgrade, Math.Max(playcardItem.Quantity - 1, 0))
                    : playcardLevel.PlaycardsForUpgrade;

                Items.ModifyInstanceQuantity(playcardItemId, -playcardsForUpgradeQuantity, context);

                #endregion Update playcard quantity

                #region Update player experience

                // The level is raised only after the old level's template has been used for cost,
                // consumption and reward.
                playcard.Level++;

                // The experience reward also comes from the pre-upgrade level template and passes
                // through buffs before it is granted.
                var playcardReward = new Reward { { "Experience", playcardLevel.ExperienceReward } };
                playcardReward = buffs.GetPlaycardUpgradeReward(playcardReward);
                Items.AddReward(playcardReward, context);

                #endregion Update player experience

                // Upgrading also clears any wound on the playcard.
                PlaycardHitPointsHelper.RemoveWound(playcardEntity);

                var player = context.Resolve<PlayerHelper>().GetPlayer();
                player.SquadPower = items.GetSquadPower();

                var playcardTemplate = context.GameData.FindPlaycardTemplate(playcard.TemplateId);
                // The null-conditional operators let a missing template or default skin produce a
                // null skin set instead of throwing.
                var defaultSkin = playcardTemplate?.Skins.FirstOrDefault(s => s.IsDefault);
                var skinSet = context.GameData.GetPlaycardSkinSets().FirstOrDefault(ss => ss.Skins.Any(s => s.Id == defaultSkin?.Id));

                #region Publish event

                // playcard.Level - 1 is the level before this upgrade. PlaycardsForUpgrade is
                // reported as configured, even when a paid upgrade consumed fewer copies.
                context.Events.Add(new PlaycardUpgradedEvent(playcard.Id, playcard.TemplateId, playcard.Level - 1, playcard.Level,
                    playcardLevel.PlaycardsForUpgrade, cost, tokenUsed: false, weaponType: playcardTemplate?.Weapon?.Type ?? default(WeaponType),
                    defaultSkinSetTemplateId: skinSet?.Id));

                #endregion Publish event
            }

            /// <summary>
            /// Takes every playcard with the given ordinal out of the squad and unequips its
            /// utility, ammo and armor. The skin slot is left equipped. Passing 0 matches every
            /// playcard outside the squad, because 0 is the value RemoveFromSquad writes.
            /// </summary>
            public static void ClearSquadSlot(int squadOrdinalNumber, ExecutionContext context)
            {
                if (context == null) throw new ArgumentNullException("context");

                var playcards = context.GameWorld.Strategy.Items.ListPlaycards(p => p.GetComponent<PlaycardComponent>().SquadOrdinalNumber == squadOrdinalNumber);
                foreach (var playcard in playcards)
                {
                    var playcardId = playcard.GetComponent<PlaycardComponent>().Id;

                    RemoveFromSquad(playcardId, context);
                    UnequipItemInSlot(playcardId, ItemSlot.Utility, context);
                    UnequipItemInSlot(playcardId, ItemSlot.Ammo, context);
                    UnequipItemInSlot(playcardId, ItemSlot.Armor, context);
                }
            }

            /// <summary>
            /// Prices one upgrade and never returns null; a missing cost template yields an empty
            /// result. A free upgrade costs the absolute CostOfUpgrade quantity. A paid upgrade
            /// adds CostOfPaidUpgrade plus a share of CostOfAllPlaycards for the copies still
            /// missing.
            /// </summary>
            public static ItemsWithQuantity GetPlaycardUpgradeCost(PlaycardLevelTemplate playcardLevelTemplate, ItemComponent playcardItem, bool isPaid = false)
            {
                if (playcardLevelTemplate == null) throw new ArgumentNullException("playcardLevelTemplate");
                if (playcardItem == null) throw new ArgumentNullException("playcardItem");

                var cost = new ItemsWithQuantity();
                if (isPaid)
                {
                    if (playcardLevelTemplate.CostOfPaidUpgrade != null)
                        cost.AddAbs(playcardLevelTemplate.CostOfPaidUpgrade.Item.Id, playcardLevelTemplate.CostOfPaidUpgrade.Quantity);

                    if (playcardLevelTemplate.CostOfAllPlaycards == null)
                        return cost;

                    // max is the number of copies the level needs. min is the spare copies on hand
                    // beyond the one that is kept.
                    var max = Math.Abs(playcardLevelTemplate.PlaycardsForUpgrade);
                    var min = playcardItem.Quantity - 1;

                    // mp is the missing fraction. It is 0 when nothing is needed or enough copies
                    // are held, and 1 when there are no spares. Example: max 10 and quantity 6
                    // give min 5, so mp = 0.5, and a CostOfAllPlaycards quantity of 45 becomes
                    // ceil(22.5) = 23.
                    double mp;
                    if (max < 1 || max <= min) mp = 0;
                    else if (min < 1) mp = 1;
                    else mp = 1 - (double)(min) / (double)(max);

                    // Ceiling rounds any partial charge up to a whole unit.
                    var quantity = (int)Math.Ceiling(playcardLevelTemplate.CostOfAllPlaycards.Quantity * mp);
                    cost.AddAbs(playcardLevelTemplate.CostOfAllPlaycards.Item.Id, quantity);
                }
                else
                {
                    if (playcardLevelTemplate.CostOfUpgrade == null)
                        return cost;

                    var quantity = Math.Abs(playcardLevelTemplate.CostOfUpgrade.Quantity);
                    cost.AddAbs(playcardLevelTemplate.CostOfUpgrade.Item.Id, quantity);
                }

                return cost;
            }
            #endregion Public methods
        }

        #endregion Playcards

        #region Items

        protected partial class Items
        {
            #region Public methods

            /// <summary>
            /// Charges each entry of cost and writes the quantity ModifyItems actually applied back
            /// into the dictionary, so the caller sees the real charge. Returns true if any entry
            /// was applied.
            /// </summary>
            public static bool SubtractCost(IDictionary<string, int> cost, ExecutionContext context, ItemFlags? itemFlags = null, bool skipErrors = false)
            {
                if (cost == null) throw new ArgumentNullException("cost");
                if (context == null) throw new ArgumentNullException("context");

                var gameData = context.GameData;
                var costApplied = false;

                // Keys are copied before the loop because cost[key] is written during iteration.
                // Sorting them case-insensitively gives a fixed order of application.
                var keys = cost.Keys.ToArray();
                Array.Sort(keys, StringComparer.OrdinalIgnoreCase);
                foreach (var key in keys)
                {
                    var itemTemplate = gameData.GetItemTemplate(key);
                    // The sign is forced negative, so positive and negative entries in cost both
                    // subtract.
                    var quantity = -Math.Abs(cost[key]);
                    // ModifyItems may change quantity through ref, and skipErrors and itemFlags
                    // are passed through unchanged.
                    costApplied |= ModifyItems(itemTemplate, ref quantity, context, itemFlags, skipErrors);
                    cost[key] = quantity;
                }

                return costApplied;
            }

            /// <summary>
            /// storeNotification false keeps the ItemsChangedEvent notifications of this grant out
            /// of the command's events. isAdd false takes the reward away instead of giving it.
            /// useParamsModifier writes the quantities actually applied back into reward.
            /// assignToSquad puts every rewarded playcard that is not in the squad into a free
            /// squad slot while one is free.
            /// </summary>
            public static bool AddReward(IDictionary<string, int> reward, ExecutionContext context, ItemFlags? itemFlags = null, bool skipErrors = false, bool ignoreCap = false,
                bool storeNotification = true, bool isAdd = true, bool useParamsModifier = true, bool assignToSquad = false)
            {
                if (reward == null) throw new ArgumentNullException("reward");
                if (context == null) throw new ArgumentNullException("context");

                var gameData = context.GameData;
                var rewardApplied = false;
                // Records how many events existed before this call, so only events added by this
                // grant can be stripped later.
                var firstEventIndex = context.Events.Count;

                // Keys are snapshotted and sorted for the same reasons as in SubtractCost: safe
                // write-back and a fixed order.
                var keys = reward.Keys.ToArray();
                Array.Sort(keys, StringComparer.OrdinalIgnoreCase);
                foreach (var key in keys)
                {
                    var itemTemplate = gameData.GetItemTemplate(key);
                    // isAdd chooses the sign, and Math.Abs makes the sign of the reward entry
                    // itself irrelevant.
                    var quantity = isAdd ? Math.Abs(reward[key]) : -Math.Abs(reward[key]);
                    rewardApplied |= ModifyItems(itemTemplate, ref quantity, context, itemFlags, skipErrors, ignoreCap);
                    if (useParamsModifier)
                        reward[key] = quantity;
                }

                // Squad assignment runs after every key has been granted, so newly added playcards
                // can be found.
                if (assignToSquad)
                    AssignPlaycardsToSquad(keys, context);

                // Removes only ItemsChangedEvent entries added after firstEventIndex. Events
                // raised by squad assignment stay.
                if (!storeNotification)
                    RemoveItemsChangedEvents(context, firstEventIndex);

                return rewardApplied;
            }

            /// <summary>
            /// For each template id, takes the first unoccupied playcard of that template and puts
            /// it at the lowest free squad number from 1 to 4.
            /// </summary>
            private static void AssignPlaycardsToSquad(IEnumerable<string> itemTemplateIds, ExecutionContext context)
            {
                var items = context.Resolve<ItemsHelper>();
                foreach (var itemTemplateId in itemTemplateIds)
                {
                    var playcardEntity = items.ListPlaycards(itemTemplateId).FirstOrDefault(ItemsFilter.IsNotOccupied);
                    // Ids with no unoccupied playcard, and playcards already in the squad, are
                    // skipped.
                    if (playcardEntity == null || PlaycardsFilter.IsInSquad(playcardEntity))
                        continue;

                    // Taken numbers are recomputed on each pass because AddToSquad in the previous
                    // pass filled one.
                    var takenSquadNumbers = items.ListPlaycards(PlaycardsFilter.IsInSquad).Select(items.GetPlaycard).Select(p => p.SquadOrdinalNumber).ToList();
                    var freeSquadNumber = Enumerable.Range(1, 4).FirstOrDefault(number => !takenSquadNumbers.Contains(number));
                    // FirstOrDefault returns 0 when all four numbers are taken. That ends the
                    // whole assignment, not just this id.
                    if (freeSquadNumber == 0)
                        return;

                    Playcards.AddToSquad(items.GetPlaycard(playcardEntity).Id, freeSquadNumber, context);
                }
            }

            private static void RemoveItemsChangedEvents(ExecutionContext context, int firstEventIndex)
            {
                // Walking backward keeps RemoveAt from shifting indexes that have not been visited
                // yet.
                for (var eventIndex = context.Events.Count - 1; eventIndex >= firstEventIndex; eventIndex--)
                {
                    if (context.Events[eventIndex] is ItemsChangedEvent)
                        context.Events.RemoveAt(eventIndex);
                }
            }

            #endregion Public methods
        }
        #endregion Items
    }
}
