using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Turn and defeat state of team entities: the team holding the turn carries an
	/// EnabledComponent, a team out of the battle carries a DefeatedComponent.
	/// </summary>
	public static class TeamsFilter
	{
		public static bool HasTurn(this Entity team) => team.HasComponent<EnabledComponent>();
		public static bool DoesNotTurn(this Entity team) => !team.HasTurn();
		public static bool IsDefeated(this Entity team) => team.HasComponent<DefeatedComponent>();
		public static bool IsNotDefeated(this Entity team) => !team.IsDefeated();
	}
}
