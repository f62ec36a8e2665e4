namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// Why a team gave up the match.
    /// </summary>
    public enum SurrenderReason
    {
        Unknown = 0,
        PlayerDecision,
        Disconnect
    }
}
