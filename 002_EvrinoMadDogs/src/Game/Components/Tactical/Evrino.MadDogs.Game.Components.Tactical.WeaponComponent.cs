namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Evrino.MadDogs.GameParameters;

    /// <summary>
    /// Tactical component Weapons
    /// </summary>
    public abstract class WeaponComponent : ICloneable
    {
        /// <summary>
        /// This caps both radii when the attack zone is built. A configured range above it still
        /// yields a circle no wider than this.
        /// </summary>
        private const int MAXIMAL_ATTACK_RANGE = 100;

        private Identity identity;

        /// <summary>
        /// Encodes the ranges the cached zone was built for. It starts at 0 with a null zone, which
        /// forces the first build.
        /// </summary>
        private int cachedAttackZoneKey;

        private ZoneGenerator cachedAttackZone;

        /// <summary>
        /// Unique weapon component Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Weapon type
        /// </summary>
        public virtual WeaponType Type { get; set; }

        /// <summary>
        /// Weapon resource template Id
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Weapon damage
        /// </summary>
        public int Damage { get; set; }

        /// <summary>
        /// Number of charges need for attack with this weapon
        /// </summary>
        public int UseCost { get; set; }

        /// <summary>
        /// Damage modifier, used whenever this weapon is used
        /// </summary>
        public float DamageModifier { get; set; }

        /// <summary>
        /// Weapon accuracy
        /// </summary>
        public float Accuracy { get; set; }

        /// <summary>
        /// Weapon critical hit chance
        /// </summary>
        public float CriticalStrikeChance { get; set; }

        /// <summary>
        /// Weapon critical hit multiplier
        /// </summary>
        public float CriticalStrikeDamageMultiplier { get; set; }

        /// <summary>
        /// Minimal attack radius
        /// </summary>
        public int MinimalAttackRange { get; set; }

        /// <summary>
        /// Maximal attack radius
        /// </summary>
        public int MaximalAttackRange { get; set; }

        /// <summary>
        /// Possible weapon effects
        /// </summary>
        public List<WeaponEffect> WeaponEffects { get; set; }

        #region Statistic

        /// <summary>
        /// Number of attacks with this weapon
        /// </summary>
        public int AttacksCount { get; set; }

        /// <summary>
        /// Number of hits with this weapon
        /// </summary>
        public int HitsCount { get; set; }

        /// <summary>
        /// Number of enemy kills with this weapon
        /// </summary>
        public int KillsCount { get; set; }

        /// <summary>
        /// Number of playcard kills with this weapon
        /// </summary>
        public int PlaycardKillsCount { get; set; }
        #endregion

        /// <summary>
        /// Индификатор сущности, которой принадлежит компонент
        /// </summary>
        public Identity HeldBy { get; set; }

        /// <summary>
        /// Every call counts an attack, but a hit only when isHit is true. Through this method
        /// HitsCount never exceeds AttacksCount.
        /// </summary>
        public void IncrementAttackCount(bool isHit)
        {
            this.AttacksCount++;
            if (isHit)
            {
                this.HitsCount++;
            }
        }

        public Identity GetIdentity()
        {
            // The identity is built once, on first request. Later changes to Id, TemplateId or
            // HeldBy are not reflected. A weapon with no holder is attached to Identity.World.
            // MemberwiseClone copies this field, so a clone made after the first call keeps the
            // original's identity.
            if (this.identity == null)
            {
                this.identity = new Identity(
                    this.Id,
                    this.TemplateId,
                    IdentityType.Weapon,
                    this.HeldBy ?? Identity.World);
            }

            return this.identity;
        }

        internal ZoneGenerator GetAttackZone()
        {
            // Rebuilds when either range has changed since the last build, or when nothing is
            // cached yet.
            if (this.cachedAttackZoneKey != this.GetAttackRangeCacheKey() || this.cachedAttackZone == null)
            {
                // Clamps the minimum to 0..100 and the maximum to minimum..100. Min -2 with Max
                // 150 gives 0..100. Min 5 with Max 3 gives 5..5.
                var actualMinDistance = Math.Min(MAXIMAL_ATTACK_RANGE, Math.Max(0, this.MinimalAttackRange));
                var actualMaxDistance = Math.Min(MAXIMAL_ATTACK_RANGE, Math.Max(actualMinDistance, this.MaximalAttackRange));
                this.cachedAttackZone = ZoneConstructor.Default.Circle(actualMinDistance, actualMaxDistance);
                this.cachedAttackZoneKey = this.GetAttackRangeCacheKey();
            }

            return this.cachedAttackZone;
        }

        private int GetAttackRangeCacheKey()
        {
            // Packs both ranges into one int as |min| * 1000 + |max|, so min 2 and max 7 give
            // 2007.
            return Math.Abs(this.MinimalAttackRange) * 1000 + Math.Abs(this.MaximalAttackRange);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            var result = (WeaponComponent)this.MemberwiseClone();

            // Gives the clone its own list while sharing the WeaponEffect items. A null
            // WeaponEffects makes the constructor throw. The cached zone and its key are copied
            // too, so a clone reuses the zone until its ranges change.
            result.WeaponEffects = new List<WeaponEffect>(this.WeaponEffects);

            return result;
        }

        public override string ToString()
        {
            // Calling ToString builds and caches the identity on first use.
            return this.GetIdentity().ToString();
        }
    }
}
