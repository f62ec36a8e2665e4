namespace Evrino.MadDogs.Game.Components.Strategy
{
    /// <summary>
    /// Kind of a timed process; each kind stores its own keys in ProcessComponent.Parameters.
    /// Unused1 and Unused2 are retired kinds that migration removes.
    /// </summary>
    public enum ProcessType
    {
        CaseOpen = 0,
        TalentTraining,
        Buff,
        Raid,
        PlaycardTraining,
        PlaycardEquipping,
        Trial,
        CarReloading,
        FreeHealing,
        Unused1,
        Unused2
    }
}
