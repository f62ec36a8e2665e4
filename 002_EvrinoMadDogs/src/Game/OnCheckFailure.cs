namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// What a requirements block does after one of its checks fails.
    /// </summary>
    public enum OnCheckFailure
    {
        Continue,
        Stop
    }
}
