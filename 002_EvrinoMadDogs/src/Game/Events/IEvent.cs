namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Marker of what a command reports through ExecutionContext.Events.
    /// </summary>
    public interface IEvent
    {
    }
}
