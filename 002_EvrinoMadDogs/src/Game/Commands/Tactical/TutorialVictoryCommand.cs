/*
 * Ends a tutorial battle in the given team's favour by making every other non-neutral team
 * surrender.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public class TutorialVictoryCommand : TacticalCommand
    {
        public TeamId Team { get; set; }

        public override RequirementsBlock GetCondition()
        {
            RequirementsBlock result = new RequirementsBlock();
            result.Add(Check.GameIsStarted, OnCheckFailure.Continue);
            result.Add(Check.TeamIsExists, Team, OnCheckFailure.Stop);
            result.Add(Check.TeamIsNotDefeated, Team, OnCheckFailure.Continue);
            return result;
        }

        protected override void Commit(ExecutionContext context)
        {
            Helpers.Tactical.TeamsHelper helper = context.Resolve<Helpers.Tactical.TeamsHelper>();
            // Each team entity is resolved to its TeamId, and both neutral and the winning team
            // are skipped. With teams Neutral, A and B and Team set to A, only B surrenders.
            foreach (Artemis.Entity entity in helper.List())
            {
                TeamId teamId = helper.GetTeam(entity).Id;
                if (teamId == TeamId.Neutral || Team == teamId)
                    continue;

                Teams.Surrender(teamId, context);
            }            
        }

        public override string ToString()
        {
            return string.Format("{0}, Team: {1}.", RemoveCommandSuffix(GetType().Name), Team);
        }
    }
}
