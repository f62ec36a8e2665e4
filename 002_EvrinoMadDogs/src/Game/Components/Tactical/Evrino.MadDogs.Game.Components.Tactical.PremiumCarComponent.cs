namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;

    using Evrino.MadDogs.Artemis.Interface;

    /// <summary>
    /// Component PremiumCarComponent
    /// </summary>
    [Serializable]
    public class PremiumCarComponent : IComponent
    {
        /// <summary>
        /// Unique component Id from Services
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Component Id from Externals
        /// </summary>
        public int ExternalId
        {
            get;
            set;
        }

        /// <summary>
        /// Template ID of Premium Car
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// Premium car max shells
        /// </summary>
        public int MaxShells
        {
            get;
            set;
        }

        /// <summary>
        /// Initial money
        /// </summary>
        public int StartRealMoney
        {
            get;
            set;
        }

        /// <summary>
        /// Real money spent
        /// </summary>
        public int RealMoneySpent
        {
            // RealMoneyAvailable is derived as StartRealMoney minus RealMoneySpent, and
            // IgnoreDataMember leaves it out of data-contract serialization. Only these two values
            // are stored: 500 - 120 = 380. It goes negative when spending exceeds the start.
            get;
            set;
        }

        /// <summary>
        /// Real money available
        /// </summary>
        [IgnoreDataMember]
        public int RealMoneyAvailable { get { return this.StartRealMoney - this.RealMoneySpent; } }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        object ICloneable.Clone()
        {
            // Every member is a value type or an immutable string, so the shallow copy is
            // independent.
            return this.MemberwiseClone();
        }
    }
}
