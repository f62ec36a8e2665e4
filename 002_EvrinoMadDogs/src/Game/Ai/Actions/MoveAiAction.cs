/*
 * Moves friendly units that have no current target and can still move, either by planning the
 * moves as a queue of commands or by executing them at once. Both paths run the same two passes
 * over environment.Friends. The first pass picks a reachable point among the attack positions of
 * the two best-ordered targets. It prefers points with a damage rank below 1, then points where
 * the unit's Hp is more than four times the rank. The second pass, for units still without a move,
 * tries the six reachable points closest to each of the two nearest targets. PostActions refreshes
 * the friend data once the action has run.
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
    public class MoveAiAction : AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions()
        {
            // The action is only offered while the environment reports action points left.
            return new Func<AiEnvironment, bool>[] { AiActionChecks.HasActionPoints };
        }
        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            // Each planned command uses one action point, so the queue is capped at this count.
            // Every friend adds at most one command per pass, so the check at the top of each
            // iteration keeps the queue from going past it.
            var actionsCount = environment.ActionPoint;
            // Friends that already have a planned move; the second pass skips them so no unit is
            // given two moves.
            var actionFriends = new HashSet<AiEntityWrapper>();
            var commands = new Queue<AiPlannedCommand>();

            foreach (var friend in environment.Friends)
            {
                if (commands.Count >= actionsCount)
                {
                    break;
                }

                if (actionFriends.Contains(friend))
                {
                    continue;
                }

                // Units that already have a target are left alone by this action.
                if (friend.CurrentTargets.Any())
                {
                    continue;
                }

                if (!friend.CanMove)
                {
                    continue;
                }

                // Keys are targets and values are positions from which the friend could attack
                // them, ordered by AiActionHelpers.TargetOrder.
                var targets =
                    friend.PotentialAttackPosition
                        .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList();

                // Unites the attack positions of the first two targets and keeps only those inside
                // the friend's movement range. With fewer than two targets, Take uses whatever
                // exists.
                var safeTargets = targets.Take(2)
                    .SelectMany(p => p.Value).ToHashSet();

                safeTargets.IntersectWith(friend.MovementRange);

                if (safeTargets.Any())
                {
                    // Strictest tier: only positions whose damage rank is below 1.
                    var supersafeTargets = safeTargets.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (supersafeTargets.Any())
                    {
                        var cmd1 = AiActionCommon.GetMoveToSafePointCommand(environment, friend, supersafeTargets);

                        // A command counts only if its position lies in the movement range;
                        // otherwise the friend falls through to the Hp-based tier.
                        if (cmd1 != null && friend.MovementRange.Contains(cmd1.Position))
                        {
                            actionFriends.Add(friend);
                            commands.Enqueue(new AiPlannedSimpleCommand(cmd1, null));
                            continue;
                        }
                    }
                }

                // Same reachable set as above, now filtered by the Hp-based tier.
                safeTargets = targets.Take(2)
                    .SelectMany(p => p.Value).ToHashSet();

                safeTargets.IntersectWith(friend.MovementRange);

                if (safeTargets.Any())
                {
                    // Keeps points where Hp divided by the damage rank is greater than 4. With Hp
                    // 20, a rank of 4 gives 5 and is kept, while a rank of 5 gives 4 and is
                    // dropped.
                    var supersafeHpTargets = safeTargets.Where(p => friend.Hp / environment.DamageRank[p] > 4).ToHashSet();
                    if (supersafeHpTargets.Any())
                    {
                        var cmd1 = AiActionCommon.GetMoveToSafePointCommand(environment, friend, supersafeHpTargets);

                        if (cmd1 != null && friend.MovementRange.Contains(cmd1.Position))
                        {
                            actionFriends.Add(friend);
                            commands.Enqueue(new AiPlannedSimpleCommand(cmd1, null));
                        }
                    }
                }
            }

            // Second pass, only for friends the first pass placed nowhere, and only while action
            // points remain.
            foreach (var friend in environment.Friends)
            {
                if (commands.Count >= actionsCount)
                {
                    break;
                }

                if (actionFriends.Contains(friend))
                {
                    continue;
                }

                if (friend.CurrentTargets.Any())
                {
                    continue;
                }

                if (!friend.CanMove)
                {
                    continue;
                }

                // Targets are ordered by distance first, with TargetOrder only breaking ties, so
                // the friend heads toward the closest targets.
                var targets = friend.PotentialAttackPosition
                    .OrderBy(t => Point.Distance(friend.Position, t.Key.Position))
                    .ThenBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList();

                foreach (var target in targets.Take(2))
                {
                    // The six points in movement range nearest to this target are the candidates.
                    var moveTargets =
                        friend.MovementRange.OrderBy(p => Point.Distance(p, target.Key.Position)).Take(6)
                            .ToHashSet();

                    // First tried with 0 as the last argument, then with int.MaxValue if that
                    // gives no command inside the movement range.
                    var cmd1 = AiActionCommon.GetMoveToSafePointCommand(environment, friend, moveTargets, 0);
                    if (cmd1 != null && friend.MovementRange.Contains(cmd1.Position))
                    {
                        actionFriends.Add(friend);
                        commands.Enqueue(new AiPlannedSimpleCommand(cmd1, null));
                        // One move per friend; once a move is planned, the second target is not
                        // tried.
                        break;
                    }
                    else
                    {
                        cmd1 = AiActionCommon.GetMoveToSafePointCommand(environment, friend, moveTargets, int.MaxValue);

                        if (cmd1 != null && friend.MovementRange.Contains(cmd1.Position))
                        {
                            actionFriends.Add(friend);
                            commands.Enqueue(new AiPlannedSimpleCommand(cmd1, null));
                            break;
                        }
                    }
                }
            }

            // Can hold fewer commands than action points when too few friends qualify.
            return commands;
        }

        /// <summary>
        /// Runs the same selection as GetCommands but executes each move through commandExecutor.
        /// There is no action point cap and no record of moved friends. Returns true if any
        /// MoveToSafePoint call succeeded.
        /// </summary>
        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var result = false;

            foreach (var friend in environment.Friends)
            {
                if (friend.CurrentTargets.Any())
                {
                    continue;
                }

                if (!friend.CanMove)
                {
                    continue;
                }

                var targets =
                    friend.PotentialAttackPosition
                        .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList();

                var safeTargets = targets.Take(2)
                    .SelectMany(p => p.Value).ToHashSet();

                safeTargets.IntersectWith(friend.MovementRange);

                if (safeTargets.Any())
                {
                    var supersafeTargets = safeTargets.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (supersafeTargets.Any())
                    {
                        if (AiActionCommon.MoveToSafePoint(environment, friend,
                                supersafeTargets,
                                commandExecutor))
                        {
                            // continue skips the Hp tier for this friend once the strict tier has
                            // moved it.
                            result = true;
                            continue;
                        }
                    }
                }

                safeTargets = targets.Take(2)
                    .SelectMany(p => p.Value).ToHashSet();

                safeTargets.IntersectWith(friend.MovementRange);

                if (safeTargets.Any())
                {
                    var supersafeHpTargets = safeTargets.Where(p => friend.Hp / environment.DamageRank[p] > 4).ToHashSet();
                    if (supersafeHpTargets.Any())
                    {
                        if (AiActionCommon.MoveToSafePoint(environment, friend,
                                supersafeHpTargets,
                                commandExecutor))
                        {
                            result = true;
                        }
                    }
                }
            }

            // This pass has no set of moved friends, so it checks every friend again, including
            // ones the first pass moved.
            foreach (var friend in environment.Friends)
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
                    .OrderBy(t => Point.Distance(friend.Position, t.Key.Position))
                    .ThenBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList();


                // Unlike the planning pass, success does not end this loop, so the second target
                // is attempted as well.
                foreach (var target in targets.Take(2))
                {
                    var moveTargets =
                        friend.MovementRange.OrderBy(p => Point.Distance(p, target.Key.Position)).Take(6)
                            .ToHashSet();

                    // Tries 0 as the last argument first and falls back to int.MaxValue only when
                    // that call returns false.
                    if (AiActionCommon.MoveToSafePoint(environment, friend, moveTargets, commandExecutor, 0))
                    {
                        result = true;
                    }
                    else if (AiActionCommon.MoveToSafePoint(environment, friend, moveTargets, commandExecutor, int.MaxValue))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        public override void PostActions(AiEnvironment environment)
        {
            // Reloads friend data via UpdateFriends once the action is over.
            environment.UpdateFriends();
        }
    }
}
