using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Equipment bonuses are applied
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class EquipmentBonusesAppledEvent : IEvent, IEquatable<EquipmentBonusesAppledEvent>
    {
        #region Properties

        /// <summary>
        /// Item that has been equiped.
        /// </summary>
        public Game.Components.Tactical.Identity Item { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EquipmentBonusesAppledEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public EquipmentBonusesAppledEvent(Game.Components.Tactical.Identity item)
        {

            Item = item;
        }

        #endregion

        #region IEquatable<EquipmentBonusesAppledEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return Item != null ? Item.GetHashCode() : 0;
        }

        /// <summary>
        /// Checks the other EquipmentBonusesAppledEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as EquipmentBonusesAppledEvent);
        }

        /// <summary>
        /// Checks the other EquipmentBonusesAppledEvent is equivalent.
        /// </summary>
        public bool Equals(EquipmentBonusesAppledEvent other)
        {
            if (other == null)
                return false;

            if (Object.ReferenceEquals(this, other))
                return true;

            return

                (Object.Equals(this.Item, other.Item));

        }

        #endregion

        #region Object override

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return "EquipmentBonusesAppledEvent, Item: "+this.Item;
        }

        #endregion
    }
}
