namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// How a unit changes cell: on its own (Walk), moved by another (Push, Pull) or placed (Teleport).
    /// </summary>
    public enum MovementType
    {
        Walk = 0,
        Push,
        Pull,
        Teleport
    }
}
