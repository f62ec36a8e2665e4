/*
 * Wraps one Entity and fetches each of its components on first access, keeping the result in a
 * private field so later reads skip the lookup; Refresh clears those fields so the next read
 * fetches again. Derived properties combine the components into ids, status flags, ratios,
 * effective hit points and damage figures. Static Find methods resolve an entity from an Identity
 * or numeric id through PlaycardsHelper and StuffHelper taken from a service provider. The OrderBy
 * methods form a comparer chain: team, then id, then position. Equality rests on the wrapped
 * Entity alone, and the global alias lets other files name this type EntityInfo.
 */
global using EntityInfo = Evrino.MadDogs.Game.Helpers.Tactical.BattleEntity;

using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
    /// <summary>
    /// Wrapper for entity with accessors to components.
    /// Created for convenience, to easily find game-related information about entity.
    /// </summary>
    public class BattleEntity : IEquatable<BattleEntity>
    {
        /// <summary>
        /// Each cache field stays null until its property first reads it; a null result from
        /// GetComponent is not remembered, so a missing component is looked up again on every
        /// access.
        /// </summary>
        private PlaycardComponent playcard;
        private StuffComponent stuff;
        private AbilitiesComponent abilities;
        private PositionComponent position;
        private MeleeWeaponComponent meleeWeapon;
        private RangedWeaponComponent rangedWeapon;
        private WeaponMagazineComponent weaponMagazine;
        private ActivityComponent activity;
        private MovementComponent movement;
        private HealthComponent health;
        private ArmorComponent armor;
        private DefenceComponent defense;
        private TeamComponent team;
        private AiComponent ai;
        private EffectsComponent effects;
        private OverwatchComponent overwatch;
        private DominationComponent domination;
        private CountdownComponent countdown;
        private PremiumCarComponent car;
        private Identity identity;

        public Entity Entity { get; }

        /// <summary>
        /// Sources are tried in order playcard, stuff, car: an entity with both a playcard and
        /// stuff reports the playcard's id, and one with none of the three throws instead of giving
        /// a default.
        /// </summary>
        public int Id => Playcard?.Id ?? Stuff?.Id ?? Car?.Id ?? throw new InvalidOperationException("Entity doesn't has 'Playcard.Id', 'Stuff.Id' or 'Car.Id'.");
        public string TemplateId => Playcard?.TemplateId ?? Stuff?.TemplateId ?? Car?.TemplateId ?? throw new InvalidOperationException("Entity doesn't has 'Playcard.TemplateId', 'Stuff.TemplateId' or 'Car.TemplateId'.");

        public PlaycardComponent Playcard { get { if (playcard == null) playcard = Entity.GetComponent<PlaycardComponent>(); return playcard; } }
        public StuffComponent Stuff { get { if (this.stuff == null) this.stuff = Entity.GetComponent<StuffComponent>(); return stuff; } }
        /// <summary>
        /// Caches the component but hands out its All set, so this is null when the entity has no
        /// AbilitiesComponent.
        /// </summary>
        public OrderedSet<Ability> Abilities { get { if (abilities == null) abilities = Entity.GetComponent<AbilitiesComponent>(); return abilities?.All; } }
        public PositionComponent Position { get { if (position == null) position = Entity.GetComponent<PositionComponent>(); return position; } }
        /// <summary>
        /// The setter replaces the cached weapon without touching the entity; Refresh discards it
        /// and the next read fetches from the entity again.
        /// </summary>
        public MeleeWeaponComponent MeleeWeapon { get { if (meleeWeapon == null) meleeWeapon = Entity.GetComponent<MeleeWeaponComponent>(); return meleeWeapon; } set { meleeWeapon = value; } }
        public RangedWeaponComponent RangedWeapon { get { if (rangedWeapon == null) rangedWeapon = Entity.GetComponent<RangedWeaponComponent>(); return rangedWeapon; } set { rangedWeapon = value; } }
        public WeaponMagazineComponent WeaponMagazine { get { if (weaponMagazine == null) weaponMagazine = Entity.GetComponent<WeaponMagazineComponent>(); return weaponMagazine; } }
        /// <summary>
        /// Action points belong to the team, so an entity without an ActivityComponent of its own
        /// (every unit) gives its team's.
        /// </summary>
        public ActivityComponent Activity { get { if (activity == null) activity = Entity.GetComponent<ActivityComponent>() ?? FindTeamEntity()?.GetComponent<ActivityComponent>(); return activity; } }
        public MovementComponent Movement { get { if (movement == null) movement = Entity.GetComponent<MovementComponent>(); return movement; } }
        public HealthComponent Health { get { if (health == null) health = Entity.GetComponent<HealthComponent>(); return health; } }
        public ArmorComponent Armor { get { if (armor == null) armor = Entity.GetComponent<ArmorComponent>(); return armor; } }
        public DefenceComponent Defense { get { if (defense == null) defense = Entity.GetComponent<DefenceComponent>(); return defense; } }
        public TeamComponent Team { get { if (team == null) team = Entity.GetComponent<TeamComponent>(); return team; } }
        public AiComponent Ai { get { if (this.ai == null) this.ai = Entity.GetComponent<AiComponent>(); return ai; } }
        public EffectsComponent Effects { get { if (this.effects == null) this.effects = Entity.GetComponent<EffectsComponent>(); return effects; } }
        public OverwatchComponent Overwatch { get { if (this.overwatch == null) this.overwatch = Entity.GetComponent<OverwatchComponent>(); return overwatch; } }
        public DominationComponent Domination { get { if (this.domination == null) this.domination = Entity.GetComponent<DominationComponent>(); return domination; } }
        public CountdownComponent Countdown { get { if (this.countdown == null) this.countdown = Entity.GetComponent<CountdownComponent>(); return countdown; } }
        public PremiumCarComponent Car { get { if (this.car == null) this.car = Entity.GetComponent<PremiumCarComponent>(); return car; } }
        /// <summary>
        /// Built from the entity rather than fetched as a component, and cached like the others.
        /// </summary>
        public Identity Identity { get { if (identity == null) identity = new Identity(Entity); return identity; } }

        public bool IsAlive => Entity.IsNotDead();
        public bool IsDead => Entity.IsDead();

        public bool IsStuff => this.Stuff != null;
        public bool IsCar => this.Car != null;
        public bool IsPlaycardOrNpc => IsPlaycard || IsNpc;
        public bool IsPlaycard => this.Playcard != null;
        /// <summary>
        /// ExternalId tells the two playcard kinds apart: a player's playcard item id (positive) is
        /// player-controlled, and NoExternalId (-1) is NPC. Stuff entities count as neither.
        /// </summary>
        public bool IsPlayerControlled => Playcard != null && Playcard.ExternalId > 0;
        /// <summary>
        /// Any ExternalId of zero or below counts as NPC here, not only -1.
        /// </summary>
        public bool IsNpc => Playcard != null && Playcard.ExternalId <= 0;

        /// <summary>
        /// A missing EffectsComponent reads as EffectStatus.None, so every flag in this group is
        /// false for such an entity.
        /// </summary>
        public bool IsBurning => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Burning);
        public bool IsFrozen => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Frozen);
        public bool IsStunned => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Stunned);
        public bool IsBleeding => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Bleeding);
        public bool IsPoisoned => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Poisoned);
        public bool IsInvisible => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Invisible);
        public bool IsSilenced => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Silenced);
        public bool IsBroken => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Broken);
        public bool IsRooted => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Rooted);
        public bool IsTaunted => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Taunted);
        public bool IsHidden => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Hidden);
        public bool IsDisarmed => (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Disarmed);
        /// <summary>
        /// True in any of three cases: no HealthComponent, a damage reduction for DamageType.Any of
        /// 1 or more, or the Invulnerable flag.
        /// </summary>
        public bool IsInvulnerable => Health == null || (Defense?.DamageReductions.GetValueOrDefault((int)DamageType.Any, 0f) ?? 0f) >= 1f || (Effects?.Status ?? EffectStatus.None).HasFlag(EffectStatus.Invulnerable);
        /// <summary>
        /// An entity without health is never treated as dead here, so it may move unless rooted,
        /// stunned or hidden; CanAct below is the same test without the rooted check.
        /// </summary>
        public bool CanMove => (Health == null || !IsDead) && !IsRooted && !IsStunned && !IsHidden;
        public bool CanAct => (Health == null || !IsDead) && !IsStunned && !IsHidden;
        /// <summary>
        /// Having the turn means carrying an EnabledComponent.
        /// </summary>
        public bool HasTurn => Entity.HasComponent<EnabledComponent>();
        public bool HasMovedInThisTurn => Movement?.MadeMoveInThisTurn ?? false;

        public EffectStatus StatusEffects => Effects?.Status ?? EffectStatus.None;


        /// <summary>
        /// No component is read here; every lookup waits for the first property access.
        /// </summary>
        public BattleEntity(Entity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            this.Entity = entity;
        }

        public bool IsHostileTowards(BattleEntity target)
        {
            // The two sides fall back differently: a missing target team becomes default(TeamId),
            // a missing own team becomes TeamId.Neutral, and hostility is simply the ids
            // differing.
            return (target?.Team?.Id ?? default(TeamId)) != (Team?.Id ?? TeamId.Neutral);
        }

        public bool HasAbility(string abilityTemplateId)
        {
            // Linear scan by template id that stops at the first match; no abilities component
            // means false.
            if (Abilities == null) return false;
            foreach (var ability in Abilities)
                if (ability.TemplateId == abilityTemplateId)
                    return true;
            return false;
        }

        public Ability GetAbility(string abilityTemplateId)
        {
            // Returns the first ability whose template id matches, or null when none does or the
            // entity has no abilities component.
            if (Abilities == null) return null;
            foreach (var ability in Abilities)
                if (ability.TemplateId == abilityTemplateId)
                    return ability;
            return null;
        }

        public bool HasActiveEffectsFromAbility(string abilityTemplateId)
        {
            if (Effects == null) return false;
            // Looks at the first Ability-type entry of each active effect's Source identity;
            // effects without one yield null and never match a non-null template id.
            foreach (var effect in Effects.Active)
                if (effect.Source.FirstOrDefault(IdentityType.Ability)?.TemplateId == abilityTemplateId)
                    return true;
            return false;
        }

        public bool HasSummon(string summonTemplateId)
        {
            // Summons are matched by their playcard-or-stuff template id; a missing
            // DominationComponent or summon list gives false.
            if (Domination?.Summons == null) return false;
            foreach (var summon in Domination.Summons)
            {
                if (summon.PlaycardOrStuffTemplateId == summonTemplateId)
                    return true;
            }
            return false;
        }

        public float GetHitPointsToMaxHitPointsRatio()
        {
            if (Health == null)
                return 0f;
            // Example: 30 of 40 hit points gives 0.75; no HealthComponent gives 0.
            return (float)Health.HitPoints / (float)Health.MaxHitPoints;
        }

        public float GetArmorPointsToMaxArmorPointsRatio()
        {
            if (Armor == null)
                return 0f;
            return (float)Armor.ArmorPoints / (float)Armor.MaxArmorPoints;
        }

        /// <summary>
        /// Goes through Activity, so for a unit this reports its team's action points.
        /// </summary>
        public float GetActionPointsToMaxActionPointsRatio()
        {
            if (Activity == null)
                return 0f;
            return (float)Activity.ActionPoints / (float)Activity.MaxActionPoints;
        }

        /// <summary>
        /// Armor points count directly; hit points are added only when a DefenceComponent exists,
        /// and the sum is then divided by one minus the Any reduction. Example: 20 armor, 30 hit
        /// points and a 0.5 reduction give (20 + 30) * 2 = 100; with no DefenceComponent the result
        /// is just the 20 armor.
        /// </summary>
        public float GetEffectiveHp()
        {
            float result = 0f;
            if (Armor != null)
            {
                result += Armor.ArmorPoints;
            }
            if (Defense != null)
            {
                result += Health?.HitPoints ?? 0;
                result *= 1f / (1f - Defense.DamageReductions.GetValueOrDefault((int)DamageType.Any, 0f));
            }
            return result;
        }

        public float GetEffectiveMeleeDamage()
        {
            // Raw weapon damage with no modifier applied; GetFullWeaponDamage applies it.
            if (MeleeWeapon == null)
                return 0f;
            return MeleeWeapon.Damage;
        }

        public float GetEffectiveRangedDamage()
        {
            if (RangedWeapon == null)
                return 0f;
            return RangedWeapon.Damage;
        }

        public int GetWeaponDamage()
        {
            // Ranged wins over melee: an entity holding both reports the ranged weapon's raw
            // damage.
            if (RangedWeapon != null)
                return RangedWeapon.Damage;
            else if (MeleeWeapon != null)
                return MeleeWeapon.Damage;
            else
                return 0;
        }

        /// <summary>
        /// Weapon damage scaled by the weapon's damage modifier; like GetWeaponDamage, a ranged
        /// weapon wins over a melee one.
        /// </summary>
        public float GetFullWeaponDamage()
        {
            // The cast gives both operands of ?? their shared WeaponComponent base so one variable
            // can hold either weapon.
            WeaponComponent weapon = (WeaponComponent)RangedWeapon ?? MeleeWeapon;
            if (weapon == null)
                return 0f;
            return weapon.Damage * weapon.DamageModifier;
        }

        /// <summary>
        /// Action points belong to the team, not to the unit: returns the ActivityComponent of the
        /// entity's team (see <see cref="Activity"/>, which finds the team in the entity's own world), or
        /// null when the entity has no team or the team is absent.
        /// </summary>
        public static ActivityComponent FindTeamActivity(BattleEntity battleEntity, IServiceProvider serviceProvider)
        {
            if (battleEntity == null) throw new ArgumentNullException("battleEntity");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            return battleEntity.Activity;
        }

        public override bool Equals(object obj) => Equals(obj as BattleEntity);
        /// <summary>
        /// Hashes the wrapped entity, matching Equals, so two wrappers of one entity land on the
        /// same key in a dictionary or set.
        /// </summary>
        public override int GetHashCode() => Entity.GetHashCode();
        public bool Equals(BattleEntity other)
        {
            if (ReferenceEquals(this, other))
                return true;
            else if (other == null)
                return false;
            // Two distinct wrappers are equal when they wrap the same Entity, regardless of what
            // their caches hold.
            return (Entity == other.Entity);
        }

        /// <summary>
        /// Both operators call the static object.Equals, which settles reference and null cases
        /// before calling the overridden Equals, so comparing with null does not throw.
        /// </summary>
        public static bool operator ==(BattleEntity x, BattleEntity y) => Equals(x, y);
        public static bool operator !=(BattleEntity x, BattleEntity y) => !Equals(x, y);

        private Entity FindTeamEntity()
        {
            if (Team == null)
                return null;
            // Scans the TEAM group of this entity's own world for the first non-deleted entity
            // whose TeamComponent id equals this entity's team id.
            return Entity.EntityWorld.GroupManager.GetEntities(EntityWorldUtils.Groups.TEAM)
                .FirstOrDefault(team => !team.IsDeleted && team.GetComponent<TeamComponent>()?.Id == Team.Id);
        }

        /// <summary>
        /// Factory form of the constructor with the same null check.
        /// </summary>
        public static BattleEntity Create(Entity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            return new BattleEntity(entity);
        }

        public static BattleEntity Find(Identity identity, IServiceProvider serviceProvider)
        {
            // A null provider throws, while a null identity just yields null.
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            if (identity == null)
                return null;

            // The Playcard part of the identity is tried first; if it is absent or its lookup
            // finds nothing, the Stuff part is tried next.
            var id = identity.FirstOrDefault(IdentityType.Playcard);
            if (id != null)
            {
                var helper = serviceProvider.Resolve<PlaycardsHelper>();
                // Identity ids are strings; int.Parse throws FormatException if one is not
                // numeric.
                var _id = int.Parse(id.Id);
                var entity = helper.Find(_id);
                if (entity != null)
                    return entity;
            }

            id = identity.FirstOrDefault(IdentityType.Stuff);
            if (id != null)
            {
                var helper = serviceProvider.Resolve<StuffHelper>();
                var _id = int.Parse(id.Id);
                var entity = helper.Find(_id);
                if (entity != null)
                    return entity;
            }

            return null;
        }

        public static BattleEntity Find(int id, IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            // One numeric id is looked up among playcards first, so a playcard and a stuff sharing
            // an id resolve to the playcard.
            var playcards = serviceProvider.Resolve<PlaycardsHelper>();
            var playcard = playcards.Find(id);
            if (playcard != null)
                return playcard;

            var stuff = serviceProvider.Resolve<StuffHelper>();
            var thing = stuff.Find(id);
            if (thing != null)
                return thing;

            return null;
        }

        /// <summary>
        /// First link of the comparer chain: an entity with a team sorts after one without,
        /// differing teams compare by the integer value of TeamId, and equal or missing teams fall
        /// through to OrderById. Example: teams 1 and 2 give -1.
        /// </summary>
        public static int OrderByTeam(BattleEntity abilityTargetInfo1, BattleEntity abilityTargetInfo2)
        {
            var x = abilityTargetInfo1.Team?.Id;
            var y = abilityTargetInfo2.Team?.Id;

            if (x != null && y == null)
                return 1;
            else if (x == null && y != null)
                return -1;
            else if (x != null && y != null && x.Value != y.Value)
                return ((int)x.Value).CompareTo((int)y.Value);
            return OrderById(abilityTargetInfo1, abilityTargetInfo2);
        }

        public static int OrderById(BattleEntity abilityTargetInfo1, BattleEntity abilityTargetInfo2)
        {
            // This id uses playcard then stuff and skips Car, unlike the Id property, so a
            // car-only entity counts as having no id here and sorts before entities that have one.
            var x = abilityTargetInfo1.Playcard?.Id ?? abilityTargetInfo1.Stuff?.Id;
            var y = abilityTargetInfo2.Playcard?.Id ?? abilityTargetInfo2.Stuff?.Id;

            if (x != null && y == null)
                return 1;
            else if (x == null && y != null)
                return -1;
            else if (x != null && y != null && x.Value != y.Value)
                return x.Value.CompareTo(y.Value);
            return OrderByPosition(abilityTargetInfo1, abilityTargetInfo2);
        }

        public static int OrderByPosition(BattleEntity abilityTargetInfo1, BattleEntity abilityTargetInfo2)
        {
            // The null-conditional on the arguments themselves lets this last link accept null
            // entities, which the earlier two links dereference directly.
            var x = abilityTargetInfo1?.Position?.ToPoint();
            var y = abilityTargetInfo2?.Position?.ToPoint();
            // No position sorts first, and two entities without positions compare equal (0),
            // ending the chain.
            if (x != null && y == null)
                return 1;
            else if (x == null && y != null)
                return -1;
            else if (x == null)
                return 0;
            return x.Value.CompareTo(y.Value);
        }

        /// <summary>
        /// Clears every cache, including a weapon given through a setter and the built Identity;
        /// call it after the entity's components are added, removed or replaced so the properties
        /// read the entity anew.
        /// </summary>
        public void Refresh()
        {
            this.playcard = null;
            this.stuff = null;
            this.abilities = null;
            this.position = null;
            this.meleeWeapon = null;
            this.rangedWeapon = null;
            this.weaponMagazine = null;
            this.activity = null;
            this.movement = null;
            this.health = null;
            this.armor = null;
            this.defense = null;
            this.team = null;
            this.ai = null;
            this.effects = null;
            this.overwatch = null;
            this.domination = null;
            this.countdown = null;
            this.car = null;
            this.identity = null;
        }

        public override string ToString()
        {
            // Prefers the identity's string form; when that is empty it falls back to the Id
            // property, which throws if the entity has no playcard, stuff or car.
            var id = Convert.ToString(Identity);
            if (string.IsNullOrEmpty(id))
                id = $"Id: {Id}";
            return id;
        }
    }
}
