namespace Evrino.MadDogs.Game.Components.Strategy
{
    /// <summary>
    /// State of a premium car item: usable in battle while Rented (until its end time), on Trial,
    /// or Unavailable.
    /// </summary>
    public enum PremiumCarStatus
    {
        Unavailable = 0,
        Rented,
        Trial
    }
}
