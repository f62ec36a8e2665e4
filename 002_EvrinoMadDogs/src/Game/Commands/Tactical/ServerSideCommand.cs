/*
 * Abstract base with a protected empty constructor that adds nothing to TacticalCommand.
 */
namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public abstract class ServerSideCommand : TacticalCommand
    {
        protected ServerSideCommand()
        {
        }
    }
}
