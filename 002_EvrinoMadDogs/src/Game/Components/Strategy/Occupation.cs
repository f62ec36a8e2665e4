namespace Evrino.MadDogs.Game.Components.Strategy
{
    /// <summary>
    /// What an item (a playcard, a car) is busy with; None means free.
    /// </summary>
    public enum Occupation
    {
        None = 0,
        OnMission,
        InBattle,
        Training
    }
}
