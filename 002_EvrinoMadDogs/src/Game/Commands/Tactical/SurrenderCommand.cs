/*
 * Makes the given team surrender once the game has started and the team exists and is not yet
 * defeated; all the work is delegated to Teams.Surrender.
 */
using Evrino.MadDogs.Game.Components.Tactical;


namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public class SurrenderCommand : TacticalCommand
    {
        public TeamId Team { get; set; }

        public SurrenderReason Reason { get; set; }

        public override RequirementsBlock GetCondition()
        {
            RequirementsBlock result = new RequirementsBlock();
            result.Add(Check.GameIsStarted, OnCheckFailure.Continue);            
            result.Add(Check.TeamIsExists, Team, OnCheckFailure.Stop);
            result.Add(Check.TeamIsNotDefeated, Team, OnCheckFailure.Stop);            
            return result;
        }

        protected override void Commit(ExecutionContext context)
        {
            Teams.Surrender(Team, context);
        }

        /// <summary>
        /// Produces the command name passed through RemoveCommandSuffix, followed by the team.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, Team: {1}.", RemoveCommandSuffix(GetType().Name), Team);
        }
    }
}
