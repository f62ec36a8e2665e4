namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component ActivityComponent
    /// </summary>
    [Serializable]
    public class ActivityComponent : IComponent
    {
        /// <summary>
        /// Maximum number of action points
        /// </summary>
        public int MaxActionPoints
        {
            get;
            set;
        }

        /// <summary>
        /// Number of action points
        /// </summary>
        public int ActionPoints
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
            // Both members are ints, so MemberwiseClone gives a fully independent copy. Nothing in
            // this type keeps ActionPoints within 0..MaxActionPoints.
            return this.MemberwiseClone();
        }
    }
}
