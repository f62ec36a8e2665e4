using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;
using System;

namespace Evrino.MadDogs.Game.Commands.Strategy.Missions
{
    /// <summary>
    /// Contains information about the result of playcard death
    /// </summary>
    [Serializable]
    public sealed class PlaycardKillResult : IComparable<PlaycardKillResult>
    {
        /// <summary>
        /// Gets or sets the victim identifier
        /// </summary>
        public Int32 VictimId { get; set; }

        /// <summary>
        /// Gets or sets the victim template identifier
        /// </summary>
        public String VictimTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the victim's team identifier
        /// </summary>
        public TeamId VictimTeamId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the victim is stuff or not
        /// </summary>
        public Boolean VictimIsStuff { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the victim is playcard or not
        /// </summary>
        public Boolean VictimIsPlaycard { get; set; }

        /// <summary>
        /// Gets or sets the victim weapon template identifier
        /// </summary>
        public String VictimWeaponTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the victim skin template identifier
        /// </summary>
        public String VictimSkinTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the killer identifier
        /// </summary>
        public Int32 KillerId { get; set; }

        /// <summary>
        /// Gets or sets the team identifier of killer
        /// </summary>
        public TeamId KillerTeamId { get; set; }

        /// <summary>
        /// Gets or sets the weapon template identifier that is used to kill
        /// </summary>
        public String KillWeaponTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the utility item template identifier that is used to kill
        /// </summary>
        public String KillUtilityItemTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the ability template identifier that is used to kill
        /// </summary>
        public String KillAbilityTemplateId { get; set; }

        #region Object members

        /// <summary>
        /// Delegates to the typed overload. The as-cast turns any other type into null, so such an
        /// argument compares unequal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return this.Equals(obj as PlaycardKillResult);
        }

        /// <summary>
        /// The hash uses VictimId alone, matching Equals, so records equal by victim share a hash
        /// whatever their killer or weapon.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return this.VictimId;
        }

        #endregion

        #region IEquatable members

        /// <summary>
        /// Determines if this <see cref="PlaycardKillResult"/> is equal to another <see cref="PlaycardKillResult"/>
        /// </summary>
        /// <param name="other">The <see cref="PlaycardKillResult"/> to compare with</param>
        /// <returns>
        /// <c>True</c> if this <see cref="PlaycardKillResult"/> is equal to other
        /// <c>False</c> if this <see cref="PlaycardKillResult"/> is not equal to other
        /// </returns>
        public Boolean Equals(PlaycardKillResult other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the victim identifier counts. Two records for the same victim with different
            // killers or weapons are equal.
            return this.VictimId == other.VictimId;
        }

        #endregion

        #region IComparable members

        /// <summary>
        /// Explicit implementation, reachable only through IComparable&lt;PlaycardKillResult&gt;.
        /// Ordering agrees with Equals because both use VictimId alone. A null other sorts before
        /// this instance.
        /// </summary>
        Int32 IComparable<PlaycardKillResult>.CompareTo(PlaycardKillResult other)
        {
            if (other == null)
            {
                return 1;
            }

            return this.VictimId.CompareTo(other.VictimId);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Create a new instance of <see cref="PlaycardKillResult"/> using death cause
        /// </summary>
        /// <param name="victimInfo">Victim information</param>
        /// <param name="deathCause">The <see cref="Effect"/> that caused the death</param>
        /// <param name="serviceProvider">Service provider</param>
        /// <returns>A new instance of <see cref="PlaycardKillResult"/></returns>
        public static PlaycardKillResult FromDeathCause(EntityInfo victimInfo, Effect deathCause, IServiceProvider serviceProvider)
        {
            // All arguments are checked before any lookup, so a null argument throws without
            // touching the service provider.
            if (victimInfo == null) throw new ArgumentNullException("victimInfo");
            if (deathCause == null) throw new ArgumentNullException("deathCause");
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            var killResult = new PlaycardKillResult();
            // The killer is resolved from the effect's source, not from the victim.
            var killerInfo = EntityInfo.Find(deathCause.Source, serviceProvider);

            // Returns null rather than a partly filled record when no killer entity is found, so
            // callers must handle a null result.
            if (killerInfo == null)
            {
                return null;
            }

            killResult.VictimId = victimInfo.Id;
            killResult.VictimTemplateId = victimInfo.TemplateId;
            // Falls back to TeamId.Neutral when the team has no value. The killer's team below
            // follows the same rule.
            killResult.VictimTeamId = (TeamId?)victimInfo.Team ?? TeamId.Neutral;
            killResult.VictimIsStuff = victimInfo.IsStuff;
            killResult.VictimIsPlaycard = victimInfo.IsPlaycard;

            killResult.KillerId = killerInfo.Id;
            killResult.KillerTeamId = (TeamId?)killerInfo.Team ?? TeamId.Neutral;

            // Utility item, weapon and ability are each looked up on the source independently. Any
            // combination may be set, and a missing one stays null.
            killResult.KillUtilityItemTemplateId = deathCause.Source.FirstOrDefault(IdentityType.UtilityItem)?.TemplateId;
            killResult.KillWeaponTemplateId = deathCause.Source.FirstOrDefault(IdentityType.Weapon)?.TemplateId;
            killResult.KillAbilityTemplateId = deathCause.Source.FirstOrDefault(IdentityType.Ability)?.TemplateId;
            
            return killResult;
        }

        /// <summary>
        /// Shows only VictimId, the field that defines identity and ordering.
        /// </summary>
        public override String ToString()
        {
            return String.Format("Victim Id: {0}", this.VictimId);
        }

        #endregion
    }
}
