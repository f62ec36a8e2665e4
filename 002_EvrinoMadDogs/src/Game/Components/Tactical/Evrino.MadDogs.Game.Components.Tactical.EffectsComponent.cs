namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Evrino.MadDogs.Artemis.Interface;
    using Evrino.MadDogs.GameParameters;

    /// <summary>
    /// Component EffectsComponent
    /// </summary>
    [Serializable]
    public class EffectsComponent : IComponent
    {
        /// <summary>
        /// Effect status, that can be applied separately from effects
        /// </summary>
        public EffectStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// List of active effect
        /// </summary>
        public List<Effect> Active
        {
            get;
            set;
        }

        /// <summary>
        /// List of applied effect
        /// </summary>
        public List<Effect> Applied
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
            // Status is copied as is by MemberwiseClone. Active and Applied are replaced below
            // with deep copies.
            var result = (EffectsComponent)this.MemberwiseClone();

            // The list is presized to the source Count to avoid regrowth. Both Active and Applied
            // must be non-null, or Count throws. An effect found in both lists becomes two
            // separate copies.
            result.Active = new List<Effect>(this.Active.Count);
            foreach (var item in this.Active)
            {
                result.Active.Add(item.Clone());
            }

            result.Applied = new List<Effect>(this.Applied.Count);
            foreach (var item in this.Applied)
            {
                result.Applied.Add(item.Clone());
            }
            return result;
        }
    }
}
