using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Premium car is spawned
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PremiumCarIsSpawnedEvent : IEvent, IEquatable<PremiumCarIsSpawnedEvent>
    {
        #region Properties

        /// <summary>
        /// Id of the not-yet-spawned car.
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// External client id of the car owner.
        /// </summary>
        public Int32 ExternalId { get; set; }

        /// <summary>
        /// Template id of the car.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Team id of the car.
        /// </summary>
        public Game.Components.Tactical.TeamId Team { get; set; }

        /// <summary>
        /// Ability template ids of the car.
        /// </summary>
        public string[] AbilityTemplateIds { get; set; }

        /// <summary>
        /// Price in real money of the car.
        /// </summary>
        public Int32 RealMoney { get; set; }

        /// <summary>
        /// Start value of the PremiumCarComponent.Charges (gets all constant bonuses applied).
        /// </summary>
        public Int32 Charges { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PremiumCarIsSpawnedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public PremiumCarIsSpawnedEvent(Int32 id, Int32 externalId, string templateId, Game.Components.Tactical.TeamId team, string[] abilityTemplateIds, Int32 realMoney, Int32 charges)
        {

            Id = id;
            ExternalId = externalId;
            TemplateId = templateId;
            Team = team;
            AbilityTemplateIds = abilityTemplateIds;
            RealMoney = realMoney;
            Charges = charges;
        }

        #endregion

        #region IEquatable<PremiumCarIsSpawnedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id == default(Int32) ? 0 : Id.GetHashCode()) + (ExternalId == default(Int32) ? 0 : ExternalId.GetHashCode()) + (TemplateId != null ? TemplateId.GetHashCode() : 0) + (Team == default(Game.Components.Tactical.TeamId) ? 0 : Team.GetHashCode()) + (AbilityTemplateIds != null ? AbilityTemplateIds.GetHashCode() : 0) + (RealMoney == default(Int32) ? 0 : RealMoney.GetHashCode()) + (Charges == default(Int32) ? 0 : Charges.GetHashCode());
        }

        /// <summary>
        /// Checks the other PremiumCarIsSpawnedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as PremiumCarIsSpawnedEvent);
        }

        /// <summary>
        /// Checks the other PremiumCarIsSpawnedEvent is equivalent.
        /// </summary>
        public bool Equals(PremiumCarIsSpawnedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Id, other.Id)) &&

                (Object.Equals(this.ExternalId, other.ExternalId)) &&

                (Object.Equals(this.TemplateId, other.TemplateId)) &&

                (Object.Equals(this.Team, other.Team)) &&

                (Object.Equals(this.AbilityTemplateIds, other.AbilityTemplateIds)) &&

                (Object.Equals(this.RealMoney, other.RealMoney)) &&

                (Object.Equals(this.Charges, other.Charges));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "PremiumCarIsSpawnedEvent, Id: "+this.Id+", ExternalId: "+this.ExternalId+", TemplateId: "+this.TemplateId+", Team: "+this.Team+", AbilityTemplateIds: "+((this.AbilityTemplateIds != null)?String.Join(", ", Array.ConvertAll(this.AbilityTemplateIds, v => Convert.ToString(v))):"<null>")+", RealMoney: "+this.RealMoney+", Charges: "+this.Charges;
        }

        #endregion
    }
}
