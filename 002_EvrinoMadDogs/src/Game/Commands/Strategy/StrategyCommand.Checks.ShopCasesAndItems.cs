/*
 * Each method in this partial class is a precondition check for a strategy-layer command, and each
 * returns a nullable bool. The value is true when the command may proceed and false when it may
 * not. It is null when a lot, item, process or level template that the check depends on cannot be
 * found. No state is kept between calls. Each check resolves the helpers it needs from the service
 * provider, reads the current game data, game time and player items, and usually reduces the
 * question to a cost handed to the shared HasEnoughItems. Where a buff helper adjusts a price, the
 * adjustment is applied to the base cost before comparing, so the check sees the same price the
 * command will charge.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Globalization;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
    public abstract partial class StrategyCommand
    {
        /// <summary>
        /// Checks of the shop, case, process, talent and weapon commands. Every price is compared
        /// with what the player holds, so what the player cannot afford is refused.
        /// </summary>
        public static partial class Check
        {
            #region Shop

            /// <summary> Check if the shop sells the lot as a car </summary>
            public static bool? ShopSellingCar(IServiceProvider serviceProvider, int shopLotId)
            {
                // A lot counts as a car only if its item has the Car type and the lot is currently
                // on sale. An unknown lot yields false here, not null.
                return ShopSellingItemOfType(serviceProvider, shopLotId, ItemType.Car);
            }

            /// <summary> Check if the shop sells the lot as a playcard </summary>
            public static bool? ShopSellingPlaycard(IServiceProvider serviceProvider, int shopLotId)
            {
                return ShopSellingItemOfType(serviceProvider, shopLotId, ItemType.Playcard);
            }

            /// <summary> Check if the shop sells the lot as a weapon, a weapon modification or a utility item </summary>
            public static bool? ShopSellingWeapon(IServiceProvider serviceProvider, int shopLotId)
            {
                // The lot passes if its item type matches any one of the three listed types.
                return ShopSellingItemOfType(serviceProvider, shopLotId, ItemType.Weapon, ItemType.WeaponModification, ItemType.UtilityItem);
            }

            /// <summary>
            /// Check if the lot's item is not yet bought in the current shop period. Only paid
            /// purchases are counted, and the counts start again when the period is over or the
            /// shop is refreshed.
            /// </summary>
            public static bool? ShopItemIsNotLimited(IServiceProvider serviceProvider, int shopLotId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                // Unlike the sell-type checks, an unknown lot or a lot without an item yields null
                // rather than false.
                var shopLot = FindShopLot(serviceProvider, shopLotId);
                if (shopLot?.Item == null) return null;

                var shopHelper = serviceProvider.Resolve<ShopHelper>();
                var shop = shopHelper.GetShop();
                var gameTime = serviceProvider.Resolve<GameTime>();
                // When ShopHelper.IsLastDay holds for the last purchase time against the current
                // ticks, the stored counts are not consulted and the lot passes.
                if (shopHelper.IsLastDay(shop.LastPurchaseGameTime, gameTime.Ticks)) return true;

                // A missing entry reads as zero, so an item never bought passes. A stored count of
                // 1 or more for the item id refuses the purchase.
                return shop.BoughtItems.GetValueOrDefault(shopLot.Item.Id, 0) <= 0;
            }

            /// <summary> Check if the player can pay for count lots </summary>
            public static bool? CouldPurchaseItem(IServiceProvider serviceProvider, int shopLotId, int count)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                // The lot's existence is checked here only. The price for count lots comes from
                // ShopHelper.GetCost and is keyed by the lot id.
                if (FindShopLot(serviceProvider, shopLotId) == null) return null;

                var cost = serviceProvider.Resolve<ShopHelper>().GetCost(shopLotId, count);
                return HasEnoughItems(serviceProvider, cost);
            }

            /// <summary>
            /// The refresh price is read from the shop settings, and ToItems turns it into the item
            /// list that HasEnoughItems compares with the player's holdings.
            /// </summary>
            public static bool? CouldRefreshCarShop(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().ShopSettings.CarShopRefreshCost.ToItems());
            }

            /// <summary>
            /// Same as the car shop check, but with the playcard shop's own refresh cost.
            /// </summary>
            public static bool? CouldRefreshPlaycardShop(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().ShopSettings.PlaycardShopRefreshCost.ToItems());
            }

            /// <summary>
            /// Same pattern, using the talent shop refresh cost.
            /// </summary>
            public static bool? CouldRefreshTalentShop(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().ShopSettings.TalentShopRefreshCost.ToItems());
            }

            /// <summary>
            /// Same pattern, using the weapon shop refresh cost.
            /// </summary>
            public static bool? CouldRefreshWeaponShop(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().ShopSettings.WeaponShopRefreshCost.ToItems());
            }

            /// <summary>
            /// Check if a new free utility item period has begun since the last update (or there
            /// was none yet).
            /// </summary>
            public static bool? ShopCouldRefreshFreeUtilityItem(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var shop = serviceProvider.Resolve<ShopHelper>().GetShop();
                var period = serviceProvider.Resolve<GameData>().ShopSettings.FreeUtilityItemUpdatePeriod.Ticks;
                // A last update time of zero or less means no update has happened yet, so the
                // check passes. A non-positive period also passes, which keeps the modulo below
                // from dividing by zero.
                if (shop.LastFreeUtilityItemUpdateTime <= 0 || period <= 0) return true;

                var ticks = serviceProvider.Resolve<GameTime>().Ticks;
                // Subtracting ticks % period rounds the current time down to the start of the
                // current period. For example, with period 100 and ticks 350 the period starts at
                // 300. A last update at 250 passes, while one at 300 or 320 fails, because the
                // comparison is strict.
                return ticks - ticks % period > shop.LastFreeUtilityItemUpdateTime;
            }

            /// <summary> Check if the shop buys count items of this item back for a price </summary>
            public static bool? ItemCanBeSold(IServiceProvider serviceProvider, int itemId, int count)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var itemEntity = itemsHelper.Find(itemId);
                // An unknown item id yields null, not false.
                if (itemEntity == null) return null;

                var item = itemsHelper.GetItem(itemEntity);
                var gameData = serviceProvider.Resolve<GameData>();
                // The item can be sold back only if some lot from GetShopLots(false) offers the
                // same template and has a non-null Cost. A lot with a null Cost does not qualify.
                if (!gameData.GetShopLots(false).Any(s => s.Item != null && s.Item.Id == item.TemplateId && s.Cost != null)) return false;

                // Even with a matching lot, a selling price of zero or less for count items
                // refuses the sale.
                return itemsHelper.GetSellingPrice(item.TemplateId, count) > 0;
            }

            /// <summary> Check if neither the item's template nor the item itself forbid trading it </summary>
            public static bool? ItemIsTradeable(IServiceProvider serviceProvider, int itemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var itemEntity = itemsHelper.Find(itemId);
                if (itemEntity == null) return null;

                var item = itemsHelper.GetItem(itemEntity);
                // Flags are read from two places: the template's initial flags and the item's own
                // flags.
                var itemTemplate = serviceProvider.Resolve<GameData>().GetItemTemplate(item.TemplateId);

                // A NotTradeable flag on the template blocks every item of that template.
                // NotTradeable or FreeGiven on the item blocks only that item. All of these bits
                // must be clear.
                return (itemTemplate.InitialFlags & ItemFlags.NotTradeable) == 0
                    && (item.Flags & (ItemFlags.NotTradeable | ItemFlags.FreeGiven)) == 0;
            }

            /// <summary>
            /// This helper is shared by the three sell-type checks. Because it returns false for a
            /// missing lot or item, those checks never return null.
            /// </summary>
            private static bool? ShopSellingItemOfType(IServiceProvider serviceProvider, int shopLotId, params ItemType[] itemTypes)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var shopLot = FindShopLot(serviceProvider, shopLotId);
                if (shopLot?.Item == null) return false;
                // The params array lists the accepted types, and the lot's item type must be one
                // of them.
                if (!itemTypes.Contains(shopLot.Item.Type)) return false;

                // The lot must also be among the lots ShopHelper currently lists as on sale,
                // matched by id. A lot that exists in game data but is not listed now fails.
                return serviceProvider.Resolve<ShopHelper>().GetItemsOnSale().Any(s => s.Id == shopLot.Id);
            }

            /// <summary>
            /// Game data keys lots by string. The invariant culture keeps the key text the same
            /// whatever the thread's culture settings are.
            /// </summary>
            private static ShopLot FindShopLot(IServiceProvider serviceProvider, int shopLotId)
            {
                return serviceProvider.Resolve<GameData>().FindShopLot(shopLotId.ToString(CultureInfo.InvariantCulture));
            }

            #endregion

            #region Cases

            /// <summary>
            /// Checks whether the player holds enough of the item that pays for a star case.
            /// </summary>
            public static bool? HasEnoughStarsForCase(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var starCaseCost = serviceProvider.Resolve<GameData>().CaseSettings.StarCaseCost;
                // When no star case cost is configured, the result is null.
                if (starCaseCost == null) return null;

                // The quantity is taken as an absolute value, so a cost stored as -5 is checked as
                // 5 held units of the item.
                return HasEnoughItems(serviceProvider, starCaseCost.Item.Id, Math.Abs(starCaseCost.Quantity));
            }

            public static bool? StarCaseCooldownPassed(IServiceProvider serviceProvider)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var gameTime = serviceProvider.Resolve<GameTime>();
                // The check passes only when PlayerHelper reports exactly zero time left until the
                // star case update at the current ticks.
                return serviceProvider.Resolve<PlayerHelper>().GetTimeToStarCaseUpdate(gameTime.Ticks) == TimeSpan.Zero;
            }

            #endregion

            #region Playcards

            /// <summary> Check if the player can pay the (buffed) price of upgrading the playcard </summary>
            public static bool? HaveEnoughItemsForPlaycardUpgrade(IServiceProvider serviceProvider, int playcardItemId, bool isPaid)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var playcardEntity = itemsHelper.Find(playcardItemId);
                // A missing playcard item yields null.
                if (playcardEntity == null) return null;

                var playcard = itemsHelper.GetPlaycard(playcardEntity);
                // The upgrade price is defined per level, so the level template is looked up by
                // the playcard's current level. A missing template gives null.
                var levelTemplate = serviceProvider.Resolve<GameData>().FindPlaycardLevelTemplate(playcard.Level);
                if (levelTemplate == null) return null;

                // The base price depends on the level template, the playcard's item data and
                // whether the upgrade is paid. BuffHelper then adjusts that base price, so the
                // order of these two steps matters.
                var cost = Playcards.GetPlaycardUpgradeCost(levelTemplate, itemsHelper.GetItem(playcardEntity), isPaid);
                cost = serviceProvider.Resolve<BuffHelper>().GetPlaycardUpgradeCost(cost);
                return HasEnoughItems(serviceProvider, cost);
            }

            /// <summary>
            /// Check if the playcard can learn the talent now: no talent training of it is running,
            /// it does not know the talent yet, and a training exists for its next talent.
            /// </summary>
            public static bool? CouldStartAnotherTalentTraining(IServiceProvider serviceProvider, int playcardItemId, int talentItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var playcardEntity = itemsHelper.Find(playcardItemId);
                var talentEntity = itemsHelper.Find(talentItemId);
                // Either item missing yields null. The talent item is only used for its template
                // id.
                if (playcardEntity == null || talentEntity == null) return null;

                var playcard = itemsHelper.GetPlaycard(playcardEntity);
                var talent = itemsHelper.GetItem(talentEntity);

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();
                // Any listed talent-training process whose involved items include this playcard
                // blocks a new training, so one playcard has at most one such process.
                if (processesHelper.List(ProcessType.TalentTraining).Select(processesHelper.GetProcess).Any(p => p.InvolvedItemIds.Contains(playcardItemId)))
                    return false;

                // A talent the playcard already knows, matched by template id, cannot be trained
                // again.
                if (playcard.TalentTemplateIds.Contains(talent.TemplateId)) return false;

                // Trainings are numbered by how many talents the playcard will have. A playcard
                // with 2 talents needs training template 3. If that template does not exist, the
                // result is false.
                return serviceProvider.Resolve<GameData>().FindTalentTrainingTemplate(playcard.TalentTemplateIds.Count + 1) != null;
            }

            /// <summary> Check if the player can pay the (buffed) price of the playcard's next talent training </summary>
            public static bool? EnoughItemsForStartTalentTraining(IServiceProvider serviceProvider, int playcardItemId, int talentItemId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var playcardEntity = itemsHelper.Find(playcardItemId);
                // The talent item must exist, but its template plays no part in the price.
                if (playcardEntity == null || itemsHelper.Find(talentItemId) == null) return null;

                var playcard = itemsHelper.GetPlaycard(playcardEntity);
                // This uses the same count + 1 numbering as CouldStartAnotherTalentTraining. Here,
                // though, a missing template yields null instead of false.
                var trainingTemplate = serviceProvider.Resolve<GameData>().FindTalentTrainingTemplate(playcard.TalentTemplateIds.Count + 1);
                if (trainingTemplate == null) return null;

                // The configured training cost is converted to items and then passed through
                // BuffHelper, matching the price the command charges.
                var cost = serviceProvider.Resolve<BuffHelper>().GetTalentTrainingCost(trainingTemplate.CostOfTraining.ToItems());
                return HasEnoughItems(serviceProvider, cost);
            }

            public static bool? PlaycardHasTalent(IServiceProvider serviceProvider, int playcardItemId, string talentTemplateId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var playcardEntity = itemsHelper.Find(playcardItemId);
                if (playcardEntity == null) return null;

                // The talent is compared by template id string, not by an item id.
                return itemsHelper.GetPlaycard(playcardEntity).TalentTemplateIds.Contains(talentTemplateId);
            }

            #endregion

            #region Processes

            public static bool? ProcessIsExists(IServiceProvider serviceProvider, int processId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                // This never returns null. An unknown process id simply gives false.
                return serviceProvider.Resolve<ProcessesHelper>().Get(processId) != null;
            }

            public static bool? ProcessIsStarted(IServiceProvider serviceProvider, int processId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();
                var processEntity = processesHelper.Get(processId);
                if (processEntity == null) return null;

                // Whether the process has started is decided by the process itself against the
                // current game time.
                return processesHelper.GetProcess(processEntity).IsStarted(serviceProvider.Resolve<GameTime>());
            }

            public static bool? ProcessTypeIs(IServiceProvider serviceProvider, int processId, ProcessType processType)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();
                var processEntity = processesHelper.Get(processId);
                if (processEntity == null) return null;

                // An unknown process yields null instead of false, so callers can tell the two
                // cases apart.
                return processesHelper.GetProcess(processEntity).Type == processType;
            }

            /// <summary> Check if the player can pay for finishing the process now (case openings at their buffed price) </summary>
            public static bool? CouldPurchaseProcessBoost(IServiceProvider serviceProvider, int processId)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var processesHelper = serviceProvider.Resolve<ProcessesHelper>();
                var processEntity = processesHelper.Get(processId);
                if (processEntity == null) return null;

                // The boost price comes from ProcessesHelper by process id.
                var boostCost = processesHelper.GetBoostCost(processId);
                // Only case-opening processes get a buff adjustment. Every other process type is
                // checked at the helper's unadjusted price.
                if (processesHelper.GetProcess(processEntity).Type == ProcessType.CaseOpen)
                    boostCost = serviceProvider.Resolve<BuffHelper>().GetCaseOpenBoostCost(boostCost);

                return HasEnoughItems(serviceProvider, boostCost);
            }

            #endregion

            #region Weapons

            /// <summary> Check if the weapon's level has an upgrade </summary>
            public static bool? WeaponCanBeUpgraded(IServiceProvider serviceProvider, int weaponItemId)
            {
                // FindWeapon throws on a null provider. It returns null when the item is missing
                // or has no weapon component, and that null becomes the result here.
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                // The check passes when a level template exists for the weapon's current level.
                return serviceProvider.Resolve<GameData>().FindWeaponLevelTemplate(weapon.Level) != null;
            }

            /// <summary> Check if a level above the weapon's exists, so it is not at the top level </summary>
            public static bool? WeaponCanBeLeveledUp(IServiceProvider serviceProvider, int weaponItemId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                // The check looks one level ahead. A level 5 weapon passes only if a template for
                // level 6 exists.
                return serviceProvider.Resolve<GameData>().FindWeaponLevelTemplate(weapon.Level + 1) != null;
            }

            public static bool? HaveEnoughItemsForWeaponUpgrade(IServiceProvider serviceProvider, int weaponItemId, bool isPaid)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                var levelTemplate = serviceProvider.Resolve<GameData>().FindWeaponLevelTemplate(weapon.Level);
                if (levelTemplate == null) return null;

                // The weapon upgrade price comes from ItemsHelper and depends on whether the
                // upgrade is paid. Unlike the playcard upgrade, no buff adjustment is applied
                // here.
                var cost = serviceProvider.Resolve<ItemsHelper>().GetWeaponUpgradeCost(levelTemplate, isPaid);
                return HasEnoughItems(serviceProvider, cost);
            }

            public static bool? WeaponHasModificationSlots(IServiceProvider serviceProvider, int weaponItemId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                // The comparison is strict. With a maximum of 3, a weapon holding 2 modifications
                // passes and one holding 3 fails.
                return weapon.WeaponModificationTemplateIds.Count < serviceProvider.Resolve<GameData>().WeaponModificationsSettings.MaximumWeaponModifications;
            }

            /// <summary> Check if the modification fits the weapon's kind (melee or ranged) </summary>
            public static bool? WeaponCanHaveModification(IServiceProvider serviceProvider, int weaponItemId, int weaponModificationItemId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                // The modification item is resolved to its template. If the item or its template
                // is missing, the result is null.
                var modificationTemplate = FindWeaponModificationTemplate(serviceProvider, weaponModificationItemId);
                if (weapon == null || modificationTemplate == null) return null;

                var weaponTemplate = serviceProvider.Resolve<GameData>().FindWeaponTemplate(weapon.TemplateId);
                if (weaponTemplate == null) return null;

                // Only the two melee and ranged restrictions narrow the check. Any other
                // restriction value accepts every weapon.
                switch (modificationTemplate.Restriction)
                {
                    case WeaponModificationTemplateRestriction.MeleeWeapon:
                        return weaponTemplate.IsMelee();
                    case WeaponModificationTemplateRestriction.RangedWeapon:
                        return !weaponTemplate.IsMelee();
                    default:
                        return true;
                }
            }

            public static bool? WeaponHasNoModification(IServiceProvider serviceProvider, int weaponItemId, int weaponModificationItemId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                var modificationTemplate = FindWeaponModificationTemplate(serviceProvider, weaponModificationItemId);
                if (weapon == null || modificationTemplate == null) return null;

                // Comparing by template id means a second copy of the same modification on one
                // weapon gives false.
                return !weapon.WeaponModificationTemplateIds.Contains(modificationTemplate.Id);
            }

            public static bool? WeaponHasModification(IServiceProvider serviceProvider, int weaponItemId, string weaponModificationTemplateId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                // This takes a template id string directly, so no modification item has to exist.
                return weapon.WeaponModificationTemplateIds.Contains(weaponModificationTemplateId);
            }

            /// <summary> Check if the player can pay the installation price, which grows with the modifications installed </summary>
            public static bool? CouldPurchaseWeaponModificationInstallation(IServiceProvider serviceProvider, int weaponItemId)
            {
                var weapon = FindWeapon(serviceProvider, weaponItemId);
                if (weapon == null) return null;

                var settings = serviceProvider.Resolve<GameData>().WeaponModificationsSettings;
                // The installation formula is applied to the count already installed. The first
                // installation costs formula(0), and a weapon with two modifications pays
                // formula(2).
                var installationCost = settings.InstallationCostFormula.Invoke(weapon.WeaponModificationTemplateIds.Count);
                // The installation is paid in the installation currency item from the settings.
                return HasEnoughItems(serviceProvider, settings.InstallationCurrency.Id, installationCost);
            }

            /// <summary> Check if the player can pay for a paid removal, which keeps the modification </summary>
            public static bool? CouldPurchaseWeaponModificationRemoval(IServiceProvider serviceProvider, int weaponItemId, bool isPaid)
            {
                if (FindWeapon(serviceProvider, weaponItemId) == null) return null;
                // A removal that is not paid passes as soon as the weapon exists. Only a paid
                // removal is checked against the player's items.
                if (!isPaid) return true;

                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().WeaponModificationsSettings.RemovalCost.ToItems());
            }

            /// <summary> Check if the weapon may be destroyed </summary>
            public static bool? WeaponCanBeScrapped(IServiceProvider serviceProvider, int weaponItemId, bool isCareful)
            {
                if (FindWeapon(serviceProvider, weaponItemId) == null) return null;

                // Once the weapon is found, the shared ItemIsDeletable check on the same item id
                // decides the result.
                return ItemIsDeletable(serviceProvider, weaponItemId);
            }

            public static bool? CouldPurchaseCarefulWeaponScrap(IServiceProvider serviceProvider, bool isCareful)
            {
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
                // An ordinary scrap costs nothing, so only the careful variant is checked against
                // the scrapping cost.
                if (!isCareful) return true;

                return HasEnoughItems(serviceProvider, serviceProvider.Resolve<GameData>().WeaponModificationsSettings.CarefulWeaponScrappingCost.ToItems());
            }

            private static WeaponComponent FindWeapon(IServiceProvider serviceProvider, int weaponItemId)
            {
                // The null-provider guard for every weapon check sits here, because those checks
                // call this method first.
                if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

                var itemEntity = serviceProvider.Resolve<ItemsHelper>().Find(weaponItemId);
                // An item that exists but has no weapon component also yields null.
                return itemEntity?.GetComponent<WeaponComponent>();
            }

            /// <summary>
            /// This method has no provider guard of its own. Each caller calls FindWeapon before
            /// it, and FindWeapon throws first on a null provider.
            /// </summary>
            private static WeaponModificationTemplate FindWeaponModificationTemplate(IServiceProvider serviceProvider, int weaponModificationItemId)
            {
                var itemsHelper = serviceProvider.Resolve<ItemsHelper>();
                var itemEntity = itemsHelper.Find(weaponModificationItemId);
                if (itemEntity == null) return null;

                // A missing modification item yields null before the template lookup, and an
                // unknown template id also yields null from GameData.
                return serviceProvider.Resolve<GameData>().FindWeaponModificationTemplate(itemsHelper.GetItem(itemEntity).TemplateId);
            }

            #endregion
        }
    }
}
