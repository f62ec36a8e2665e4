namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// The store a purchase receipt comes from; sent as its number.
    /// </summary>
    public enum GameMarket
    {
        Unknown = 0,
        AppStore = 1,
        GooglePlay = 2
    }
}
