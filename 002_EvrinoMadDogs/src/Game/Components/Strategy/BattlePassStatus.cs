/*
 * Lifecycle states of a battle pass, with Unknown as the zero default.
 */
namespace Evrino.MadDogs.Game.Components.Strategy
{
    public enum BattlePassStatus
    {
        Unknown = 0,
        Planned,
        Active,
        Finished
    }
}
