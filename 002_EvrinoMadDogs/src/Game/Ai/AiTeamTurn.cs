using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Ai.Actions;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai
{
    /// <summary>
    /// Plays the turn of a computer team with the planner actions: after every action that ran,
    /// the list is tried again from the top while the team has action points; then the turn ends.
    /// </summary>
    public static class AiTeamTurn
    {
        /// <summary>
        /// Upper bound of actions in one turn, so an action that succeeds without spending action
        /// points cannot loop forever.
        /// </summary>
        private const int MaxActions = 100;

        /// <summary>
        /// The actions in priority order: opening moves and abilities, kills, attacks, approach,
        /// then self-preservation.
        /// </summary>
        public static List<AiAction> CreateActions()
        {
            return new List<AiAction>
            {
                new FirstTurnMoveAiAction(),
                new FirstTurnUseFirstAbilityAiAction(),
                new SingleKillAiAction(),
                new FocusTargetsForKillingAiAction(),
                new MoveToKillingAiAction(),
                new MoveToAttackAiAction(),
                new MoveToAttackPositionAiAction(),
                new MoveAiAction(),
                new SelfPreservationAiAction(),
            };
        }

        /// <summary>
        /// Runs the actions for the team, then ends its turn. Returns the number of actions that ran.
        /// </summary>
        public static int Play(IServiceProvider serviceProvider, TeamId teamId, Func<Command, ExecutionResult<Command>> commandExecutor, ILog logger)
        {
            var environment = new AiEnvironment(serviceProvider, teamId, logger);
            List<AiAction> actions = CreateActions();
            int done = 0;
            while (done < MaxActions && environment.HasActionPoint)
            {
                AiAction action = actions.Find(a => a.Execute(environment, commandExecutor));
                if (action == null) break;
                done++;
            }

            AiActionCommon.ExecuteAiCommands(serviceProvider, commandExecutor, new EndTurnCommand { Team = teamId });
            return done;
        }
    }
}
