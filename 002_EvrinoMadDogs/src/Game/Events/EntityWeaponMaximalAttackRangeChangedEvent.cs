using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Entity's weapon's MaximalAttackRange changed event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EntityWeaponMaximalAttackRangeChangedEvent : IEvent, IEquatable<EntityWeaponMaximalAttackRangeChangedEvent>
    {
        #region Properties

        /// <summary>
        /// Weapon::MaximalAttackRange changed.
        /// </summary>
        public Game.Components.Tactical.Identity Weapon { get; set; }

        /// <summary>
        /// Who changed weapon::MaximalAttackRange (ability, status effect or other entity).
        /// </summary>
        public Game.Components.Tactical.Identity ChangeSource { get; set; }

        /// <summary>
        /// Previous MaximalAttackRange value.
        /// </summary>
        public float OriginalMaximalAttackRange { get; set; }

        /// <summary>
        /// New MaximalAttackRange value.
        /// </summary>
        public float MaximalAttackRange { get; set; }

        /// <summary>
        /// Attempted MaximalAttackRange value.
        /// </summary>
        public float AttemptedValue { get; set; }

        /// <summary>
        /// Delta value.
        /// </summary>
        public float Delta { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EntityWeaponMaximalAttackRangeChangedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EntityWeaponMaximalAttackRangeChangedEvent(Game.Components.Tactical.Identity weapon, Game.Components.Tactical.Identity changeSource, float originalMaximalAttackRange, float maximalAttackRange, float attemptedValue, float delta)
        {

            Weapon = weapon;
            ChangeSource = changeSource;
            OriginalMaximalAttackRange = originalMaximalAttackRange;
            MaximalAttackRange = maximalAttackRange;
            AttemptedValue = attemptedValue;
            Delta = delta;
        }

        #endregion


        #region IEquatable<EntityWeaponMaximalAttackRangeChangedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return (Weapon != null ? Weapon.GetHashCode() : 0) + (ChangeSource != null ? ChangeSource.GetHashCode() : 0) + (OriginalMaximalAttackRange == default(float) ? 0 : OriginalMaximalAttackRange.GetHashCode()) + (MaximalAttackRange == default(float) ? 0 : MaximalAttackRange.GetHashCode()) + (AttemptedValue == default(float) ? 0 : AttemptedValue.GetHashCode()) + (Delta == default(float) ? 0 : Delta.GetHashCode());
        }

        /// <summary>
        /// Checks the other EntityWeaponMaximalAttackRangeChangedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EntityWeaponMaximalAttackRangeChangedEvent);
        }

        /// <summary>
        /// Checks the other EntityWeaponMaximalAttackRangeChangedEvent is equivalent.
        /// </summary>
        public bool Equals(EntityWeaponMaximalAttackRangeChangedEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Weapon, other.Weapon)) &&

                (Object.Equals(this.ChangeSource, other.ChangeSource)) &&

                (Object.Equals(this.OriginalMaximalAttackRange, other.OriginalMaximalAttackRange)) &&

                (Object.Equals(this.MaximalAttackRange, other.MaximalAttackRange)) &&

                (Object.Equals(this.AttemptedValue, other.AttemptedValue)) &&

                (Object.Equals(this.Delta, other.Delta));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EntityWeaponMaximalAttackRangeChangedEvent, Weapon: "+this.Weapon+", ChangeSource: "+this.ChangeSource+", OriginalMaximalAttackRange: "+this.OriginalMaximalAttackRange+", MaximalAttackRange: "+this.MaximalAttackRange+", AttemptedValue: "+this.AttemptedValue+", Delta: "+this.Delta;
        }

        #endregion
    }
}
