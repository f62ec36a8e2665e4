/*
 * Names three raid mission tiers, numbered 1 to 3 in rising length.
 */
namespace Evrino.MadDogs.Game.Components.Strategy
{
    public enum RaidMissionTier
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no tier.
        /// </summary>
        Short = 1,
        Medium = 2,
        Long = 3
    }
}
