/*
 * Has each friendly unit use its first ability on mission turn 1 while action points remain.
 * GetCommands plans one command per friend that offers one, capped at ActionPoint, and MainAction
 * executes abilities directly for up to four friends; PostActions then refreshes enemy and friend
 * data.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class FirstTurnUseFirstAbilityAiAction : AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions() =>
            new Func<AiEnvironment, bool>[]
            {
                AiActionChecks.HasActionPoints,
                env => env.ServiceProvider.Resolve<GridHelper>().GetMission().Turn == 1,
            };

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            var limit = environment.ActionPoint;
            Queue<AiPlannedCommand> result = null;
            foreach (var friend in environment.Friends)
            {
                // While no command is queued, result is null and null >= limit is false, so the
                // loop only breaks once a queue exists and is full.
                if (result?.Count >= limit) break;
                var cmd = friend.GetUseFirstAbilityCommand(environment);
                if (cmd == null) continue;
                if (result == null) result = new Queue<AiPlannedCommand>();
                result.Enqueue(new AiPlannedSimpleCommand(cmd));
            }

            // With no usable ability, the shared EmptyCommands is returned instead of a new queue.
            return result ?? EmptyCommands;
        }

        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            bool result = false;
            var k = 0;
            foreach (var friend in environment.Friends)
            {
                // Stops after four successful uses regardless of the remaining action points.
                if (k >= 4) return result;
                if (!friend.UseFirstAbility(environment, commandExecutor)) continue;
                k++;
                result = true;
            }

            return result;
        }
        public override void PostActions(AiEnvironment environment)
        {
            environment.UpdateEnemy();
            environment.UpdateFriends();
        }
    }
}
