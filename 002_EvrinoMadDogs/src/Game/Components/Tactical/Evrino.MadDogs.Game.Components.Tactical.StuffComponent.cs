namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component StuffComponent
    /// </summary>
    [Serializable]
    public class StuffComponent : IComponent
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Идентификатор шаблона
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// Уровень
        /// </summary>
        public int Level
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
            // Id, TemplateId and Level are an int, an immutable string and an int, so a shallow
            // copy suffices.
            return this.MemberwiseClone();
        }
    }
}
