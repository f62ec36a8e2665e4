namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;

    /// <summary>
    /// <see cref="SummonInfo"/> is data, holding information about summoned creature.
    /// </summary>
    [Serializable]
    public sealed class SummonInfo
    {
        /// <summary>
        /// Playcard or Stuff ID
        /// </summary>
        public int PlaycardOrStuffId
        {
            get;
            set;
        }

        /// <summary>
        /// Holds no logic. DominationComponent's clone shares these instances between copies.
        /// </summary>
        public string PlaycardOrStuffTemplateId
        {
            get;
            set;
        }
    }
}
