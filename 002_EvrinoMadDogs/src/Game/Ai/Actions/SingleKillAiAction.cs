/*
 * Lets friends finish off enemies already in attack range. For each friend able to attack, it
 * chooses the live current target with the highest effective HP that the friend's damage still
 * covers. GetCommands queues one planned attack per friend, MainAction executes attacks through
 * the executor, and PostActions updates only the enemies.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class SingleKillAiAction : AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions()
        {
            return new Func<AiEnvironment, bool>[]
            {
                AiActionChecks.HasActionPoints,
                env => env.Friends.Any(friend => friend.CanAttack && friend.CurrentTargets.Any(target => target.GetEffectiveHp() <= friend.Damage))
            };
        }

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            var commands = (Queue<AiPlannedCommand>)null;
            foreach (var friend in environment.Friends.Where(f => f.CanAttack))
            {
                // With damage 8 and targets at effective HP 3, 7 and 9, the 9 is excluded and the
                // 7 is chosen, so the most robust killable enemy goes first.
                var target = friend.CurrentTargets
                    .Where(enemy => enemy.IsAlive && enemy.GetEffectiveHp() <= friend.Damage)
                    .OrderByDescending(enemy => enemy.GetEffectiveHp()).FirstOrDefault();
                if (target == null) continue;
                var command = friend.GetAttackCommand(target);

                if (command == null) continue;
                commands = commands ?? new Queue<AiPlannedCommand>();
                commands.Enqueue(new AiPlannedSimpleCommand(command));
            }

            return commands;
        }

        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var result = false;
            foreach (var friend in environment.Friends.Where(f => f.CanAttack))
            {
                // The first pass needs only one action point per friend.
                if (friend.ActionPoint < 1) continue;
                var target = friend.CurrentTargets
                    .Where(enemy => enemy.IsAlive && enemy.GetEffectiveHp() <= friend.Damage)
                    .OrderByDescending(enemy => enemy.GetEffectiveHp()).FirstOrDefault();
                if (target == null) continue;
                if (friend.Attack(target, commandExecutor)) result = true;
            }
            // A second pass lets friends with at least two action points left attack again. The
            // target is picked anew, with IsAlive excluding enemies that are no longer alive.
            foreach (var friend in environment.Friends.Where(f => f.CanAttack))
            {
                if (friend.ActionPoint < 2) continue;
                var target = friend.CurrentTargets
                    .Where(enemy => enemy.IsAlive && enemy.GetEffectiveHp() <= friend.Damage)
                    .OrderByDescending(enemy => enemy.GetEffectiveHp()).FirstOrDefault();
                if (target == null) continue;
                if (friend.Attack(target, commandExecutor)) result = true;
            }
            return result;
        }

        public override void PostActions(AiEnvironment environment)
        {
            environment.UpdateEnemy();
        }
    }
}
