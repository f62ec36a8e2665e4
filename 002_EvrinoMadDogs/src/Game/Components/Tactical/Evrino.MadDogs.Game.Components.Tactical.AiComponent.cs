namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component AiComponent
    /// </summary>
    [Serializable]
    public class AiComponent : IComponent
    {
        /// <summary>
        /// Ai current state
        /// </summary>
        public string CurrentState
        {
            get;
            set;
        }

        /// <summary>
        /// Actions with any of these tags get a higher weight when the AI chooses.
        /// </summary>
        public GameParameters.AiActionTags PreferedActions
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
            // CurrentState is an immutable string, so a clone can switch state without affecting
            // the original.
            return this.MemberwiseClone();
        }
    }
}
