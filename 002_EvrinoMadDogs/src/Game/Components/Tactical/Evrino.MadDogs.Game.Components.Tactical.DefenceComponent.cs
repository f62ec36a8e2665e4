namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component DefenceComponent
    /// </summary>
    [Serializable]
    public class DefenceComponent : IComponent
    {
        /// <summary>
        /// Evadability
        /// </summary>
        public float Evasion
        {
            get;
            set;
        }

        /// <summary>
        /// Possible damage type reductions.
        /// </summary>
        public Dictionary<int, float> DamageReductions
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
            var result = (DefenceComponent)this.MemberwiseClone();

            // Gives the clone its own dictionary with the same damage-type keys and float
            // reductions. Because the values are floats, edits never leak between the copies. A
            // null DamageReductions makes the constructor throw.
            result.DamageReductions = new Dictionary<int, float>(this.DamageReductions);

            return result;
        }
    }
}
