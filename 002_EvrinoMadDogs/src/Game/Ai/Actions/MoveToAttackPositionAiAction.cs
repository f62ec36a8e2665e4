/*
 * Moves friendly units that have no current target toward positions from which they could attack a
 * target they are not yet engaging. Friends are ranked by the best TargetOrder among their
 * untargeted potential targets. For each friend, the attack positions of its two best targets are
 * pooled, cut to its movement range, and handed to the safe-point helper; if that gives nothing,
 * each later target is tried on its own. GetCommands only plans these moves, as a queue capped by
 * the action point count, while MainAction carries them out at once through the supplied executor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class MoveToAttackPositionAiAction : AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions()
        {
            // The action is offered only when HasActionPoints passes for the environment.
            return new Func<AiEnvironment, bool>[] { AiActionChecks.HasActionPoints };
        }

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            // A friend qualifies if at least one of its potential attack targets is not already
            // among its current targets; when none qualify, the empty command set is returned.
            var friends = environment.Friends
                .Where(f => f.PotentialAttackPosition
                    .Any(p => !f.CurrentTargets.Contains(p.Key)))
                .ToList();

            if (!friends.Any())
            {
                return EmptyCommands;
            }

            var actionPoint = environment.ActionPoint;
            var commandFriends = new HashSet<AiEntityWrapper>();
            var commands = new Queue<AiPlannedCommand>();

            // Friends whose best untargeted target has the lowest TargetOrder go first; a friend
            // with a target of order 1 is planned before one whose best target is order 4.
            foreach (var friend in friends.OrderBy(f => f.PotentialAttackPosition
                .Where(p => !f.CurrentTargets.Contains(p.Key))
                .Min(t => AiActionHelpers.TargetOrder(t.Key, f))))
            {
                // Each planned move uses one action point, so planning stops once the queue length
                // reaches the available points.
                if (commands.Count >= actionPoint)
                {
                    break;
                }

                if (commandFriends.Contains(friend))
                {
                    continue;
                }

                // Having any current target excludes the friend, even though the earlier filter
                // only dropped targets that are already being engaged.
                if (friend.CurrentTargets.Any())
                {
                    continue;
                }

                if (!friend.CanMove)
                {
                    continue;
                }

                var targets = friend.PotentialAttackPosition
                    .Where(pap => !friend.CurrentTargets.Contains(pap.Key))
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend))
                    .ToList();

                // With targets ordered A, B, C, D, the positions of A and B are pooled into a
                // fresh set, so the intersection below leaves the stored sets untouched; C and D
                // are tried one at a time only if this yields no accepted move.
                var nearests = targets.Take(2)
                    .SelectMany(p => p.Value)
                    .ToHashSet();
                nearests.IntersectWith(friend.MovementRange);
                if (nearests.Any())
                {
                    var safeMoveCommand = AiActionCommon.GetMoveToSafePointCommand(environment, friend, nearests);
                    // The returned position is checked against the movement range before the move
                    // is accepted, and one accepted move ends this friend's turn.
                    if (safeMoveCommand != null && friend.MovementRange.Contains(safeMoveCommand.Position))
                    {
                        commandFriends.Add(friend);
                        commands.Enqueue(new AiPlannedSimpleCommand(safeMoveCommand));
                        continue;
                    }
                }

                foreach (var target in targets.Skip(2))
                {
                    if (commands.Count >= actionPoint)
                    {
                        break;
                    }

                    if (commandFriends.Contains(friend))
                    {
                        continue;
                    }

                    if (target.Key.IsDead)
                    {
                        continue;
                    }

                    var positions = target.Value;
                    // IntersectWith acts on target.Value itself, so the set stored in the friend's
                    // PotentialAttackPosition is narrowed to the movement range in place.
                    positions.IntersectWith(friend.MovementRange);

                    if (!positions.Any())
                    {
                        continue;
                    }

                    var moveCommand = AiActionCommon.GetMoveToSafePointCommand(environment, friend, positions);
                    if (moveCommand == null || !friend.MovementRange.Contains(moveCommand.Position))
                    {
                        continue;
                    }

                    commandFriends.Add(friend);
                    commands.Enqueue(new AiPlannedSimpleCommand(moveCommand));
                    // The first target that yields an accepted move ends the search for this
                    // friend.
                    break;
                }
            }

            // The queue can be shorter than the action points when friends have no reachable safe
            // position.
            return commands;
        }

        /// <summary>
        /// Makes the same selection as GetCommands but runs each move through MoveToSafePoint and
        /// the given executor, with no action point cap. Returns true if at least one friend moved.
        /// </summary>
        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var doneSomething = false;
            var friends = environment.Friends
                .Where(f => f.PotentialAttackPosition
                    .Any(p => !f.CurrentTargets.Contains(p.Key)))
                .ToList();

            if (!friends.Any())
            {
                return false;
            }

            foreach (var friend in friends.OrderBy(f => f.PotentialAttackPosition
                .Where(p => !f.CurrentTargets.Contains(p.Key))
                .Min(t => AiActionHelpers.TargetOrder(t.Key, f))))
            {
                if (friend.CurrentTargets.Any())
                {
                    continue;
                }

                if (!friend.CanMove)
                {
                    continue;
                }

                var targets = friend.PotentialAttackPosition
                    .Where(pap => !friend.CurrentTargets.Contains(pap.Key))
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend))
                    .ToList();

                var nearests = targets.Take(2)
                    .SelectMany(p => p.Value)
                    .ToHashSet();
                nearests.IntersectWith(friend.MovementRange);
                // MoveToSafePoint is called only when the pooled set is non-empty; a false result
                // falls through to the remaining targets.
                if (nearests.Any() && AiActionCommon.MoveToSafePoint(environment, friend, nearests, commandExecutor))
                {
                    doneSomething = true;
                    continue;
                }

                foreach (var target in targets.Skip(2))
                {
                    if (target.Key.IsDead)
                    {
                        continue;
                    }

                    var positions = target.Value;
                    positions.IntersectWith(friend.MovementRange);

                    if (!positions.Any())
                    {
                        continue;
                    }

                    if (!AiActionCommon.MoveToSafePoint(environment, friend, positions, commandExecutor))
                    {
                        continue;
                    }

                    doneSomething = true;
                    break;
                }
            }

            // Stays false when no friend could be moved.
            return doneSomething;
        }

        public override void PostActions(AiEnvironment environment)
        {
            environment.UpdateFriends();
        }
    }
}
