namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component DominationComponent
    /// </summary>
    [Serializable]
    public class DominationComponent : IComponent
    {
        /// <summary>
        /// Id of Playcard or Stuff, which Identity is owner of
        /// </summary>
        public int OwnerPlaycardOrStuffId
        {
            get;
            set;
        }

        /// <summary>
        /// Summons information
        /// </summary>
        public List<SummonInfo> Summons
        {
            get;
            set;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            var result = (DominationComponent)this.MemberwiseClone();

            // Gives the clone its own list, so adding or removing summons on one does not touch
            // the other. The SummonInfo items themselves are shared. A null Summons makes the List
            // constructor throw.
            result.Summons = new List<SummonInfo>(this.Summons);

            return result;
        }
    }
}
