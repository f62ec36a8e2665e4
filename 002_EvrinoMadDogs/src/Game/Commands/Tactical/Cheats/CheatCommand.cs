/*
 * Shared base type for the cheat commands; it adds nothing to TacticalCommand.
 */
namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public abstract class CheatCommand : TacticalCommand
	{
	}
}
