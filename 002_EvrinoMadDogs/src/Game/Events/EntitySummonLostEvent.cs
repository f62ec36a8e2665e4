using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity lost a summon event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntitySummonLostEvent : IEvent, IEquatable<EntitySummonLostEvent>
    {
        #region Properties

        /// <summary>
        /// Caster of the summon entity (not owner!).
        /// </summary>
        public Game.Components.Tactical.Identity Entity { get; set; }

        /// <summary>
        /// Who lost the summon (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity LoseSource { get; set; }

        /// <summary>
        /// Summon entity id.
        /// </summary>
        public int SummonId { get; set; }

        /// <summary>
        /// Summon entity template id.
        /// </summary>
        public string SummonTemplateId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntitySummonLostEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntitySummonLostEvent(Game.Components.Tactical.Identity entity, Game.Components.Tactical.Identity loseSource, int summonId, string summonTemplateId)
        {

            Entity = entity;
            LoseSource = loseSource;
            SummonId = summonId;
            SummonTemplateId = summonTemplateId;
        }

        #endregion

        #region IEquatable<EntitySummonLostEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Entity != null ? Entity.GetHashCode() : 0) + (LoseSource != null ? LoseSource.GetHashCode() : 0) + (SummonId == default(Int32) ? 0 : SummonId.GetHashCode()) + (SummonTemplateId != null ? SummonTemplateId.GetHashCode() : 0);
        }

        /// <summary>
        /// Checks the other EntitySummonLostEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntitySummonLostEvent);
        }

        /// <summary>
        /// Checks the other EntitySummonLostEvent is equivalent.
        /// </summary>
        public bool Equals(EntitySummonLostEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Entity, other.Entity)) &&

                (Object.Equals(this.LoseSource, other.LoseSource)) &&

                (Object.Equals(this.SummonId, other.SummonId)) &&

                (Object.Equals(this.SummonTemplateId, other.SummonTemplateId));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntitySummonLostEvent, Entity: "+this.Entity+", LoseSource: "+this.LoseSource+", SummonId: "+this.SummonId+", SummonTemplateId: "+this.SummonTemplateId;
        }

        #endregion
    }
}
