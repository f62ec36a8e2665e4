namespace Evrino.MadDogs.Game.Components.Strategy
{
    /// <summary>
    /// None until a subscription is first activated.
    /// </summary>
    public enum SubscriptionStatus
    {
        None = 0,
        Active,
        Expired
    }
}
