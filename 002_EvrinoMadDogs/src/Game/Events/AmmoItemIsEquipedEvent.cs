using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Ammo item is equiped event
    /// </summary>
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class AmmoItemIsEquipedEvent : IEvent, IEquatable<AmmoItemIsEquipedEvent>
    {
        #region Properties

        /// <summary>
        /// Item that has to be equiped as ammo.
        /// </summary>
        public Game.Components.Tactical.Identity Item { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AmmoItemIsEquipedEvent() { }

        /// <summary>
        /// All properties constructor.
        /// </summary>
        public AmmoItemIsEquipedEvent(Game.Components.Tactical.Identity item)
        {

            Item = item;
        }

        #endregion

        #region IEquatable<AmmoItemIsEquipedEvent> implementation.

        /// <summary>
        /// Get hash code of property values.
        /// </summary>
        public override int GetHashCode()
        {
            return Item != null ? Item.GetHashCode() : 0;
        }

        /// <summary>
        /// Checks the other AmmoItemIsEquipedEvent is equivalent.
        /// </summary>
        public override bool Equals(Object value)
        {
            return Equals(value as AmmoItemIsEquipedEvent);
        }

        /// <summary>
        /// Checks the other AmmoItemIsEquipedEvent is equivalent.
        /// </summary>
        public bool Equals(AmmoItemIsEquipedEvent other)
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
            return "AmmoItemIsEquipedEvent, Item: "+this.Item;
        }

        #endregion
    }
}
