using Evrino.MadDogs.Artemis;

using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Utils;
using System;

namespace Evrino.MadDogs.Game.Helpers.Strategy {
	
	/// <summary>
	/// Helper for operations with MadDog items
	/// </summary>
	public sealed class ItemsHelper : HelperBase {
		/// <summary>
		/// Item group name
		/// </summary>
		private const string ITEM_GROUP = "ITEM";
		
		/// <summary>
		/// Infinite amount of item
		/// </summary>
		public const int INFINITE_AMOUNT = -1;
		
		/// <summary>
		/// Unlimited item capacity
		/// </summary>
		public const int UNLIMITED_CAPACITY = -1;

		private PlayerHelper Player { get { return this.Resolve<PlayerHelper>(); } }

		/// <summary>
		/// Initializes new instance of the <see cref="Evrino.MadDogs.Game.Helpers.Strategy.ItemsHelper"/>
		/// </summary>
		/// <param name="serviceProvider">Service provider</param>
		public ItemsHelper(IServiceProvider serviceProvider) : base(serviceProvider) {
		}

		/// <summary>
		/// Find item entity by id
		/// </summary>
		/// <param name="itemId">Item id</param>
		public Entity Get(int itemId) {
			var item = this.Find(itemId);
			if (item != null) {
				return item;
			}
			// Get is the throwing form of Find; use Find when absence is a normal outcome.
			throw new InvalidOperationException(string.Format("Unable to find item with id {0}.", itemId));
		}
    
		/// <summary>
		/// Find item entity by id
		/// </summary>
		/// <param name="itemId">Item id</param>
		public Entity Find(int itemId) {
			var world = this.World;
			var itemEntities = world.GroupManager.GetEntities(ITEM_GROUP);
			foreach(var itemEntity in itemEntities) {
				// Deleted entities can remain in the group, so they are skipped to avoid matching
				// a removed item's id.
				if (itemEntity.IsDeleted) continue;
				var itemComponent = this.GetItem(itemEntity);
				// Returns the first live match; ids are expected to be unique among live items.
				if (itemComponent.Id == itemId) return itemEntity;
			}
			return null;
		}
		
		/// <summary>
		/// Gets item mapped component
		/// </summary>
		/// <param name="itemId">Item mapper id</param>
		/// <returns>Item component</returns>
		public ItemComponent GetItem(int itemId) {
			var item = this.Get(itemId);
			var itemComponent = this.GetItem(item);
			return itemComponent;
		}

		/// <summary>
		/// Gets playcard mapped components
		/// </summary>
		/// <param name="playcardItemId">Playcard item id</param>
		/// <returns>Playcard mapped component</returns>
		public PlaycardComponent GetPlaycard(int playcardItemId) {
			var item = this.Get(playcardItemId);
			var playcardComponent = this.GetPlaycard(item);
			return playcardComponent;
		}

        /// <summary>
		/// Gets car components
		/// </summary>
		/// <param name="carItemId">Car item id</param>
		/// <returns>Car component</returns>

        public CarComponent GetCar(int carItemId)
        {
            var item = this.Get(carItemId);
            var carComponent = this.GetCar(item);
            return carComponent;
        }
        
		public OccupationComponent GetOccupation(int itemId) {
			Entity item = this.Get(itemId);
			return GetOccupation(item);
		}
        
		/// <summary>
		/// Gets item mapped component
		/// </summary>
		/// <param name="itemEntity">Item entity</param>
		/// <returns>Item component</returns>
		public ItemComponent GetItem(Entity itemEntity) {
			if (itemEntity == null) {
				throw new ArgumentNullException("itemEntity");
			}
			// Rejects entities from other groups before reading components, so a component from a
			// non-item entity is never returned.
			if (itemEntity.Group != ITEM_GROUP) {
				throw new EntityNotInGroupArgumentException(ITEM_GROUP, "itemEntity");
			}
			var itemComponent = this.GetMappedComponent<ItemComponent>(itemEntity);
			if(itemComponent == null) {
				throw new EntityMissingComponentException(typeof(ItemComponent));
			}
			return itemComponent;
		}

		/// <summary>
		/// Gets car components
		/// </summary>
		/// <param name="itemEntity">Item entity</param>
		/// <returns>Car component</returns>
		public CarComponent GetCar(Entity itemEntity)
        {
			if (itemEntity == null)
            {
				throw new ArgumentNullException("itemEntity");
			}
			if (itemEntity.Group != ITEM_GROUP)
            {
				throw new EntityNotInGroupArgumentException(ITEM_GROUP, "itemEntity");
			}
			var carComponent = this.GetMappedComponent<CarComponent>(itemEntity);
			if(carComponent == null)
            {
				throw new EntityMissingComponentException(typeof(CarComponent));
			}
			return carComponent;
		}

		public PremiumCarComponent FindPremiumCar(int carItemId)
        {
			Entity item = this.Find(carItemId);
			// Returns null both when the item is missing and when it is not a premium car, unlike
			// the Get methods which throw.
			return item == null ? null: FindPremiumCar(item);
		}

        public PremiumCarComponent FindPremiumCar(Entity itemEntity)
        {
            if (itemEntity == null)
            {
                throw new ArgumentNullException("itemEntity");
            }
            if (itemEntity.Group != ITEM_GROUP)
            {
                throw new EntityNotInGroupArgumentException(ITEM_GROUP, "itemEntity");
            }
            var premiumCarComponent = this.GetMappedComponent<PremiumCarComponent>(itemEntity);
            return premiumCarComponent;
        }

        /// <summary>
        /// Gets playcard mapped component
        /// </summary>
        /// <param name="itemEntity">Item entity</param>
        /// <returns>Playcard mapped component</returns>
        public PlaycardComponent GetPlaycard(Entity itemEntity) {
			if (itemEntity == null) {
				throw new ArgumentNullException("itemEntity");
			}
			if (itemEntity.Group != ITEM_GROUP) {
				throw new EntityNotInGroupArgumentException(ITEM_GROUP, "itemEntity");
			}
			var playcardComponent = this.GetMappedComponent<PlaycardComponent>(itemEntity);
			if(playcardComponent == null) {
				throw new EntityMissingComponentException(typeof(PlaycardComponent));
			}
			return playcardComponent;
		}

		public OccupationComponent GetOccupation(Entity itemEntity) {
			if (itemEntity == null) {
				throw new ArgumentNullException("itemEntity");
			}
			// No group check and no missing-component error here: callers get null when the item
			// is not occupied.
			var occupationComponent = this.GetMappedComponent<OccupationComponent>(itemEntity);
			return occupationComponent;
		}

		public EquipedItemComponent GetEquipedItem(Entity itemEntity) {
			if (itemEntity == null) {
				throw new ArgumentNullException("itemEntity");
			}
			// Returns null when the item is not equipped.
			var equipedItemComponent = this.GetMappedComponent<EquipedItemComponent>(itemEntity);
			return equipedItemComponent;
		}

		/// <summary>
		/// List all items
		/// </summary>
		public IEnumerable<Entity> List() {
			var world = this.World;
			return world.GroupManager.GetEntities(ITEM_GROUP).Where(entity => !entity.IsDeleted);
		}

		/// <summary>
		/// List all items with filters
		/// </summary>
		/// <param name="predicates">Filters</param>
		public IEnumerable<Entity> List(params Func<Entity, bool>[] predicates) {
			var entities = this.List();
			foreach(var predicate in predicates) {
				// Each predicate narrows the previous result, so all filters must pass; the query
				// stays lazy until enumerated.
				entities = entities.Where(predicate);
			}
			return entities;
		}

		/// <summary>
		/// List all items of the specified template
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		public IEnumerable<Entity> List(string itemTemplateId) {
			if(itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			return this.List()
				.Where(i => this.GetItem(i).TemplateId == itemTemplateId);
		}

		/// <summary>
		/// List all cars
		/// </summary>
		public IEnumerable<Entity> ListCars() {
			var world = this.World;
            // Only entities carrying a car component are listed, so GetCar on these results does
            // not throw for a missing component.
            return world.GroupManager.GetEntities(ITEM_GROUP).Where(entity => this.GetMappedComponent<CarComponent>(entity) != null && !entity.IsDeleted);
		}

		/// <summary>
		/// List all cars with filters
		/// </summary>
		/// <param name="predicates">Filters</param>
		public IEnumerable<Entity> ListCars(params Func<Entity, bool>[] predicates) {
			var entities = this.ListCars();
			foreach(var predicate in predicates) {
				entities = entities.Where(predicate);
			}
			return entities;
		}

		/// <summary>
		/// List all cars of the specified template
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		public IEnumerable<Entity> ListCars(string itemTemplateId) {
			if(itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			return this.ListCars()
				.Where(i => this.GetItem(i).TemplateId == itemTemplateId);
		}
        
		/// <summary>
		/// List all playcards
		/// </summary>
		public IEnumerable<Entity> ListPlaycards() {
			var world = this.World;
            return world.GroupManager.GetEntities(ITEM_GROUP).Where(entity => this.GetMappedComponent<PlaycardComponent>(entity) != null && !entity.IsDeleted);
		}
		
		/// <summary>
		/// List all playcards with filters
		/// </summary>
		/// <param name="predicates">Filters</param>
		public IEnumerable<Entity> ListPlaycards(params Func<Entity, bool>[] predicates) {
			var entities = this.ListPlaycards();
			foreach(var predicate in predicates) {
				entities = entities.Where(predicate);
			}
			return entities;
		}

		/// <summary>
		/// List all playcards of the specified template
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		public IEnumerable<Entity> ListPlaycards(string itemTemplateId) {
			if(itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			return this.ListPlaycards()
				.Where(i => this.GetItem(i).TemplateId == itemTemplateId);
		}

		/// <summary>
		/// List all playcards that are not busy
		/// </summary>
		public IEnumerable<Entity> ListIdlePlaycards() {
			return this.ListPlaycards(
				PlaycardsFilter.IsNotBusy
			);
		}

		/// <summary>
		/// Gets the quantity of all items
		/// </summary>
		public int GetQuantity() {
			var quantity = 0;
			foreach(var itemEntity in this.List(ItemsFilter.IsNotEquiped)) {
				// Unlike the template and type overloads, this sum has no infinite check, so an
				// infinite stack adds -1 to the total.
				quantity += this.GetItem(itemEntity).Quantity;
			}
			return quantity;
		}

		/// <summary>
		/// Gets the quantity of items of the specified template
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		public int GetQuantity(string itemTemplateId) {
			if(itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			var quantity = 0;
			foreach(var itemEntity in this.List(itemTemplateId).Where(ItemsFilter.IsNotEquiped)) {
				var itemQuantity = this.GetItem(itemEntity).Quantity;
				// An infinite stack makes the whole total infinite, so the sum stops here instead
				// of adding -1.
				if (itemQuantity == INFINITE_AMOUNT) return INFINITE_AMOUNT;
				quantity += itemQuantity;
			}
			return quantity;
		}

		/// <summary>
		/// Gets the quantity of items with specified item type
		/// </summary>
		/// <param name="itemType">Item type</param>
		public int GetQuantity(ItemType itemType) {
			var quantity = 0;
			foreach (var itemEntity in this.List().Where(ItemsFilter.IsNotEquiped)) {
				var item = this.GetItem(itemEntity);
				var itemTemplate = GameData.GetItemTemplate(item.TemplateId);
				if (itemTemplate.Type != itemType) continue;
				if (item.Quantity == INFINITE_AMOUNT) return INFINITE_AMOUNT;
				quantity += item.Quantity;
			}
			return quantity;
		}

		/// <summary>
		/// Gets the quantity of items matching the filters
		/// </summary>
		/// <param name="predicate">Filters</param>
		public int GetQuantity(params Func<Entity, bool>[] predicate) {
			var quantity = 0;
			foreach (var itemEntity in this.List(predicate)) {
				// No infinite check and no equipped filter here; the predicates alone decide what
				// is counted.
				quantity += this.GetItem(itemEntity).Quantity;
			}
			return quantity;
		}

		/// <summary>
		/// Gets the quantity of items of the specified template, not counting items flagged as FreeGiven
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		public int GetQuantityIgnoreFree(string itemTemplateId) {
			if (itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			var quantity = 0;
			foreach (var itemEntity in this.List(itemTemplateId).Where(ItemsFilter.IsNotEquiped)) {
				var item = this.GetItem(itemEntity);
				// Free-given stacks count as zero, so they can neither add to the total nor
				// trigger the infinite result.
				var itemQuantity = (item.Flags & ItemFlags.FreeGiven) == 0 ? item.Quantity : 0;
				if (itemQuantity == INFINITE_AMOUNT) return INFINITE_AMOUNT;
				quantity += itemQuantity;
			}
			return quantity;
		}

		public int GetStorageCapacity(string itemTemplateId) {
			if (itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			
			var itemTemplate = GameData.GetItemTemplate(itemTemplateId);

			if (itemTemplate.Type == ItemType.Case) {
				var caseTemplate = GameData.GetCaseTemplate(itemTemplateId);
				var isPremiumBonusAppliable = Player.HasPremium;
				// Daily cases are capped at one regardless of the shared case pool.
				if (caseTemplate.Kind == CaseKind.Daily) {
					return 1;
				}
				var caseQuantity = this.GetQuantity(itemTemplateId);
				var casesQuantity = this.GetQuantity(ItemType.Case);
				// Cases share one pool across all case templates; premium players get extra room
				// on top of the base capacity.
				var casesCapacity = GameData.CaseSettings.CaseStorageCapacity + (isPremiumBonusAppliable ? GameData.CaseSettings.PremiumAdditionalCaseStorageCapacity : 0);
				// Clamped at zero so that holding more cases than the pool allows never shrinks
				// the limit below what is already held.
				var freeCases = Math.Max(0, casesCapacity - casesQuantity);
				// A template's limit is what it already holds plus the shared free room. Example:
				// pool 10, 8 cases held, 3 of this kind, gives 3 + 2 = 5.
				var capacity = caseQuantity + freeCases;
				return capacity;
			}
			// The star case cost item is capped at exactly the quantity one star case costs.
			if (itemTemplate == GameData.CaseSettings.StarCaseCost.Item) {
				return GameData.CaseSettings.StarCaseCost.Quantity;
			}
			switch(itemTemplate.Id) {
				case "PveEnergy":
					return GameData.PveEnergySettings.EnergyCapacity;
				case "DroneCharge":
					return GameData.GetMaximumDroneChargeQuantityByGangLevel(Player.GangLevel);
			}
			// Anything not matched above has no cap; callers compare against UNLIMITED_CAPACITY
			// (-1) rather than a large number.
			return UNLIMITED_CAPACITY;
		}

		/// <summary>
		/// Gets weapon component of a weapon item
		/// </summary>
		/// <param name="weaponItemId">Weapon item id</param>
		public WeaponComponent GetWeapon(int weaponItemId) {
			return this.GetWeapon(this.Get(weaponItemId));
		}

		/// <summary>
		/// Gets weapon component of a weapon item
		/// </summary>
		/// <param name="itemEntity">Item entity</param>
		public WeaponComponent GetWeapon(Entity itemEntity) {
			if (itemEntity == null) {
				throw new ArgumentNullException("itemEntity");
			}
			if (itemEntity.Group != ITEM_GROUP) {
				throw new EntityNotInGroupArgumentException(ITEM_GROUP, "itemEntity");
			}
			var weaponComponent = this.GetMappedComponent<WeaponComponent>(itemEntity);
			if (weaponComponent == null) {
				throw new EntityMissingComponentException(typeof(WeaponComponent));
			}
			return weaponComponent;
		}

		/// <summary>
		/// Returns what scrapping a weapon gives back: the upgrade costs paid to reach its level,
		/// less the scrap tax unless the scrapping is careful
		/// </summary>
		/// <param name="weaponItemId">Weapon item id</param>
		/// <param name="isCareful">Is scrapping careful</param>
		public ItemsWithQuantity GetWeaponScrapItems(int weaponItemId, bool isCareful) {
			var weapon = this.GetWeapon(weaponItemId);
			var items = new ItemsWithQuantity();
			for (var level = 1; level < weapon.Level; level++) {
				var levelTemplate = GameData.FindWeaponLevelTemplate(level);
				if (levelTemplate?.CostOfUpgrade == null) continue;
				items.AddAbs(levelTemplate.CostOfUpgrade.Item.Id, levelTemplate.CostOfUpgrade.Quantity);
			}
			if (!isCareful) {
				var keep = Math.Max(0f, 1f - GameData.WeaponModificationsSettings.WeaponScrapTax);
				foreach (var key in items.Keys.ToArray()) {
					items[key] = (int)Math.Floor(items[key] * keep);
				}
			}
			foreach (var key in items.Where(item => item.Value == 0).Select(item => item.Key).ToArray()) {
				items.Remove(key);
			}
			return items;
		}

		/// <summary>
		/// Returns the price the shop pays for count items of a template, in the currency of the
		/// template's shop lot
		/// </summary>
		/// <param name="itemTemplateId">Item template id</param>
		/// <param name="count">Count of items sold</param>
		public int GetSellingPrice(string itemTemplateId, int count) {
			if (itemTemplateId == null) {
				throw new ArgumentNullException("itemTemplateId");
			}
			var shopLot = GameData.GetShopLots(false).FirstOrDefault(s => s.Item.Id == itemTemplateId);
			var formula = GameData.ShopSettings.ItemSellingFormula;
			if (shopLot == null || formula == null) {
				return 0;
			}
			return Math.Max(0, (int)Math.Floor(formula.Invoke(shopLot, count)));
		}

		/// <summary>
		/// Returns the value of weapon modification scrap
		/// </summary>
		public ItemsWithQuantity GetWeaponModificationScrapItems(int weaponModificationItemId, int count) {
			if (count < 0) {
				throw new ArgumentOutOfRangeException("count");
			}
			return new ItemsWithQuantity {
				{"WeaponParts", GameData.WeaponModificationsSettings.WeaponModificationScrapWeaponParts*count}
			};
		}

		/// <summary>
		/// Calculates the weapon upgrade cost depending whether the upgrade is paid or not
		/// </summary>
		/// <param name="weaponLevelTemplate">Weapon level template</param>
		/// <param name="isPaid">Is upgrade paid</param>
		public ItemsWithQuantity GetWeaponUpgradeCost(WeaponLevelTemplate weaponLevelTemplate, bool isPaid) {
			var items = new ItemsWithQuantity();
			// base cost
			if (weaponLevelTemplate.CostOfUpgrade != null) {
				foreach (var item in weaponLevelTemplate.CostOfUpgrade.ToItems()) {
					items.Add(item.Key, item.Value);
				}
			}
			// add upgrade chance cost
			if (isPaid) {
				var upgradeChanceCost = GameData.WeaponModificationsSettings.WeaponUpgradeChanceCost;
				// One chance-cost unit is charged per missing tenth of upgrade chance. Example:
				// chance 0.7 gives round(0.3 / 0.1) = 3 units; chance 1.0 gives none.
				var count = (int)Math.Round((1.0 - weaponLevelTemplate.UpgradeChance) / 0.1);
				// AddAbs is used here while the base cost uses Add, so the two parts combine into
				// one total per item id.
				items.AddAbs(upgradeChanceCost.Item.Id, upgradeChanceCost.Quantity * count);
			}
			return items;
		}

		/// <summary>
		/// Returns the next id that can be used for a new item
		/// </summary>
		public int GetNextItemId() {
			var nextItemId = 0;
			// loop the items
			foreach(var itemEntity in this.List()) {
				var item = this.GetItem(itemEntity);
				nextItemId = Math.Max(nextItemId, item.Id);
			}
			// Ids are one above the highest live item id, so ids of deleted items may be reused;
			// with no items the first id is 1.
			return nextItemId+1;
		}

        /// <summary>
		/// Returns a playcard cap (max quantity of the same playcards that can be in collection) by specified playcard entity
		/// </summary>
		public int GetPlaycardCap(Entity playcardEntity) {
			if (playcardEntity == null) {
				throw new ArgumentNullException("playcardEntity");
			}
			var itemComponent = GetItem(playcardEntity);
			var playcardComponent = GetPlaycard(playcardEntity);
			// GetItem and GetPlaycard throw rather than return null, so this branch does not run
			// for a card that reaches it.
			if (playcardComponent == null || itemComponent == null) {
				return 0;
			}
			var cap = GetPlaycardCapByLevel(playcardComponent.Level);
			return cap;
		}

		/// <summary>
		/// Returns a playcard cap (max quantity of the same playcards that can be in collection) by specified playcard level
		/// </summary>
		public int GetPlaycardCapByLevel(int level) {
			// Levels start at 1; a level with no template gives a cap of zero rather than an
			// error.
			if(level <= 0) {
				throw new ArgumentException("level");
			}
			var playcardLevelTemplate = GameData.FindPlaycardLevelTemplate(level);
			if (playcardLevelTemplate == null) {
				return 0;
			}
			// A card of this level can be held up to the amount needed to upgrade it plus the copy
			// being upgraded. Example: 4 for upgrade gives a cap of 5.
			return playcardLevelTemplate.PlaycardsForUpgrade + 1;
		}

		/// <summary>
		/// Returns a gang level
		/// </summary>
		public int GetGangLevel() {
			// Gang level is the sum of all card levels, not the highest one; with no cards it is
			// zero.
			var gangLevel = this.ListPlaycards().Select(GetPlaycard).Sum(playcard => playcard.Level);
			return gangLevel;
		}


		/// <summary>
		/// Returns a squad power
		/// </summary>
		public int GetSquadPower() {
			var squad = this.ListPlaycards(PlaycardsFilter.IsInSquad).Select(GetPlaycard).ToList();
			var squadPower = GetSquadPower(squad);
			return squadPower;
		}

		/// <summary>
		/// Returns a squad power
		/// </summary>
		public int GetSquadPower(IEnumerable<int> squadItemIds) {
			var squad = squadItemIds.Select(GetPlaycard).ToList();
			var squadPower = GetSquadPower(squad);
			return squadPower;
		}

		/// <summary>
		/// Returns a squad power
		/// </summary>
		public int GetSquadPower(List<PlaycardComponent> squad) {
			var gameData = Resolve<GameData>();

			// Counts how many squad cards share each skin set so every card's power bonus can
			// depend on the whole squad, not just itself; cards without a template or skin set add
			// nothing.
			var skinSets = new Dictionary<string, int>(4);

			foreach (var playcard in squad) {
				var template = gameData.FindPlaycardTemplate(playcard.TemplateId);
				if (template?.DefaultSkin?.SkinSet == null) continue;
				skinSets.Increment(template.DefaultSkin.SkinSet.Id, 1);
			}

			// Powers are summed only after the whole table is built, because each card's bonus
			// reads the final match count.
			var squadPower = squad.Sum(playcard => GetPlaycardPower(playcard, skinSets));

			return squadPower;
		}

		private int GetPlaycardPower(PlaycardComponent playcard, IDictionary<string, int> skinSetMatchTable) {
			var gameData = Resolve<GameData>();
			var playcardHitPointsHelper = Resolve<PlaycardHitPointsHelper>();
			Evrino.MadDogs.GameParameters.PlaycardTemplate playcardTemplate = gameData.GetPlaycardTemplate(playcard.TemplateId);
			Evrino.MadDogs.GameParameters.WeaponTemplate weapon = playcardTemplate.Weapon;
			// The weapon level is looked up by the card's own level, not by a separate weapon
			// level; a card with no weapon, or a level with no template, contributes zero base
			// damage.
			Evrino.MadDogs.GameParameters.WeaponLevelTemplate weaponLevel = weapon != null ? gameData.FindWeaponLevelTemplate(playcard.Level) : null;
			int initialDamageHitPoint = Math.Abs(weapon != null && weaponLevel != null ? (int)Math.Round(((double)weapon.DamageHitPoints * weaponLevel.DamageMultiplierBonusPerLevel)) : 0);
			float criticalChance = playcardTemplate.Weapon?.CriticalStrikeChance ?? 0;
			float criticalChanceWithEquipmentBonuses = GetCriticalChanceFromEquipment(criticalChance, playcard.EquippedItems, gameData);
			float criticalStrikeDamageMultiplier = gameData.BattleSettings.CriticalStrikeDamageMultiplier;
			// Expected damage per hit: base damage scaled by the critical bonus weighted by crit
			// chance. Example: base 100, multiplier 1.5, chance 0.2 gives round(100 * 1.3) = 130.
			int dmgInc = (int)Math.Round(initialDamageHitPoint * (1 + criticalStrikeDamageMultiplier * criticalChanceWithEquipmentBonuses));
			int playcardMaxHitPoint = playcardHitPointsHelper.GetMaxHitPoint(playcard);
			int simplePlaycardPower = playcardMaxHitPoint + dmgInc;
			var skinSet = playcardTemplate?.DefaultSkin?.SkinSet;
			if (skinSet == null) {
				return simplePlaycardPower;
			}
			// The match table counts squad members per skin set; a set absent from the table is
			// treated as a single match, so a card passed with an empty table still gets its
			// one-card bonus.
			var skinSetMatchCount = skinSetMatchTable.GetValueOrDefault(skinSet.Id, 1);
			// The set bonus formula sees this card's hit points and damage figures plus how many
			// squad members share the set; a missing formula yields no bonus, and the result is
			// floored before adding.
			var skinSetPowerBonus = (int)Math.Floor(skinSet.PowerFormula?.InvokeSafe(new PlaycardBaseInfo(playcardMaxHitPoint, initialDamageHitPoint, dmgInc, criticalStrikeDamageMultiplier), skinSetMatchCount) ?? 0);
			var playcardPower = simplePlaycardPower + skinSetPowerBonus;
			return playcardPower;
		}

		public bool CanUseThisFirstAidKitForFree(string firstAidKitItemTemplateId) {
			var gameTime = this.Resolve<GameTime>();
			var processesHelper = Resolve<ProcessesHelper>();
			var gameData = Resolve<GameData>();
			// Free use needs both an unfinished free-healing process and the kit to be the
			// configured first-aid item, compared case-insensitively.
			return processesHelper.List(ProcessType.FreeHealing).Select(processesHelper.GetProcess).Any((p) => !p.IsFinished(gameTime)) && gameData.FreeHealingSettings.FirstAidItem.Id.Equals(firstAidKitItemTemplateId, StringComparison.InvariantCultureIgnoreCase);
		}

		public IEnumerable<PlaycardComponent> GetNotFullPlaycards() {
			var notFullPlaycards = this.ListPlaycards().Select(GetPlaycard)
				.Where(p => this.GetPlaycardCapByLevel(p.Level) > GetQuantity(p.TemplateId));
			return notFullPlaycards;
		}

		private static float GetCriticalChanceFromEquipment(float criticalChance, IEnumerable<string> equippedItems, GameData gameData) {
			foreach (var equippedItemTemplateId in equippedItems) {
				// The lookup result is used without a null check, so every equipped template id
				// must have an equipment entry.
				var equip = gameData.FindPlaycardEquipment(equippedItemTemplateId);
				foreach (var bonus in equip.Bonuses) {
					foreach (var effect in bonus.OwnerEffects) {
						// Only critical strike chance effects, melee or ranged, change the value;
						// other attributes are skipped.
						if (effect.Attribute != EffectAttribute.MeleeWeaponCriticalStrikeChance && effect.Attribute != EffectAttribute.RangedWeaponCriticalStrikeChance) continue;
						// Effects apply in equipment order, so a Set discards everything before it
						// and later additions or multiplications build on the set value.
						switch (effect.ApplicationMethod) {
							case EffectApplicationMethod.Addition:
								criticalChance += effect.Value.InvokeSafe(new EffectContext());
								break;
							case EffectApplicationMethod.Multiplication:
								criticalChance *= effect.Value.InvokeSafe(new EffectContext());
								break;
							case EffectApplicationMethod.Set:
								criticalChance = effect.Value.InvokeSafe(new EffectContext());
								break;
						}
					}
				}
			}
			return criticalChance;
		}
	}
}
