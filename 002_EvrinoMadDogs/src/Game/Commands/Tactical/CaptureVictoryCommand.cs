/*
 * Grants a capture victory by making every other team surrender, leaving the Nature team
 * untouched. The checks require a started game and an existing, undefeated team that holds the
 * turn and has a capture victory.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical {
	public sealed class CaptureVictoryCommand : TacticalCommand {
		public TeamId Team { get; set; }

		public override RequirementsBlock GetCondition() {
			var require = new RequirementsBlock();
			require.Add(Check.GameIsStarted);
			require.Add(Check.TeamIsExists, Team, OnCheckFailure.Stop);
			require.Add(Check.TeamHasTurn, Team);
			require.Add(Check.TeamIsNotDefeated, Team);
			require.Add(Check.TeamHasCaptureVictory, Team);
			return require;
		}

		protected override void Commit(ExecutionContext context) {
			var teamRepository = context.Resolve<TeamsHelper>();
			foreach (var entityId in teamRepository.List()) {
				var candidateTeamId = teamRepository.GetTeam(entityId).Id;
				// The Nature team and the winner itself are skipped. For example, with teams A, B
				// and Nature and A winning, only B surrenders.
				if (candidateTeamId == TeamId.Nature || Team == candidateTeamId)
					continue;
				Teams.Surrender(candidateTeamId, context);
			}
		}

		public override string ToString() {
			return string.Format("{0}, Team: {1}.", RemoveCommandSuffix(GetType().Name), Team);
		}
	}
}
