namespace Evrino.MadDogs.Game.Components
{
    using System;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Simple Enabled Component 
    /// </summary>
    [Serializable]
    public sealed class EnabledComponent : IComponent
    {
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            // There are no fields, so this shallow copy is already a complete copy. The component
            // carries no data beyond its presence.
            return this.MemberwiseClone();
        }
    }
}
