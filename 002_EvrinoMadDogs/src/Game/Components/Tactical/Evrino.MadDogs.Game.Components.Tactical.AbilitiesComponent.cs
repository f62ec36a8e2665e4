namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component AbilitiesComponent
    /// </summary>
    [Serializable]
    public class AbilitiesComponent : IComponent, ICloneable
    {
        /// <summary>
        /// Общий перечень способностей
        /// </summary>
        public OrderedSet<Ability> All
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
            var result = (AbilitiesComponent)this.MemberwiseClone();

            // Each Ability is cloned one by one, so per-ability state changed on the clone does
            // not reach the original. Items are added in iteration order. A null All throws in the
            // foreach.
            result.All = new OrderedSet<Ability>();
            foreach (var item in this.All)
            {
                result.All.Add(item.Clone());
            }

            return result;
        }
    }
}
