namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;

    using Evrino.MadDogs.Artemis.Interface;
    using Evrino.MadDogs.GameParameters;

    /// <summary>
    /// Component OverwatchComponent
    /// </summary>
    [Serializable]
    public class OverwatchComponent : IComponent
    {
        /// <summary>
        /// Attack ability template ID, that will be triggered 
        /// as overwatch
        /// </summary>
        public string AttackAbilityTemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// Overwatch attack ability trigger zone
        /// </summary>
        public OrderedSet<Point> TriggerZone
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
            var result = (OverwatchComponent)this.MemberwiseClone();

            // A new set is built from the current zone, so the clone never shares the set instance
            // with the original. A null TriggerZone cannot be copied.
            result.TriggerZone = new OrderedSet<Point>(this.TriggerZone);

            return result;
        }
    }
}
