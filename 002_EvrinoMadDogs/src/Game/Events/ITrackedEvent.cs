namespace Evrino.MadDogs.Game.Events
{
    /// <summary>
    /// Marker of the events that strategy commands feed to the quest, achievement and battle pass
    /// trackers (through GameParameters.TrackedEvents).
    /// </summary>
    public interface ITrackedEvent : IEvent
    {
    }
}
