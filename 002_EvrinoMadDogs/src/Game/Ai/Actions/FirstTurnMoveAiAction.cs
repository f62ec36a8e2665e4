/*
 * Plans and runs first-turn positioning for the AI's friendly units when exactly four action
 * points remain. GetCommands builds a queue of planned moves capped at the action point count,
 * while MainAction uses abilities and moves at once through the supplied executor. Both use the
 * same three-step choice of destination. A unit without current targets first tries cells with
 * DamageRank below 1 from which it could attack its two best-ranked targets, then such cells for
 * its other targets, and otherwise moves toward one of the two weakest-looking enemies.
 * PostActions refreshes the friendly unit data afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using Command = Evrino.MadDogs.Game.Commands.Command;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class FirstTurnMoveAiAction : AiAction
    {
        /// <summary>
        /// The action applies only when ActionPoint is exactly 4 and the mission resolved from
        /// GridHelper is on turn 1; both checks must pass.
        /// </summary>
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions() =>
            new Func<AiEnvironment, bool>[]
            {
                env => env.ActionPoint == 4,
                env => env.ServiceProvider.Resolve<GridHelper>().GetMission().Turn == 1,
            };

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            // Each queued command counts against this limit, and both loops stop adding once the
            // queue holds ActionPoint entries.
            var limit = environment.ActionPoint;
            var result = new Queue<AiPlannedCommand>();
            // Holds friends that already received a planned move, so the second loop does not plan
            // a unit twice.
            var hs = new HashSet<AiEntityWrapper>();
            foreach (var friend in environment.Friends
                .Where(f => !hs.Contains(f)))
            {
                if (result.Count >= limit) break;
                // Units that already have targets in reach, or cannot move, are left alone.
                if (friend.CurrentTargets.Any()) continue;
                if (!friend.CanMove) continue;
                // Targets are sorted by AiActionHelpers.TargetOrder, and the attack positions of
                // the first two are merged; with three targets A, B, C ranked that way, only cells
                // for A and B enter this set.
                var orderedPositions = friend.PotentialAttackPosition
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList()
                    .Take(2).SelectMany(p => p.Value).ToHashSet();
                // Keeps only cells the unit can reach this turn.
                orderedPositions.IntersectWith(friend.MovementRange);
                if (orderedPositions.Any())
                {
                    // Only reachable cells whose DamageRank is below 1 are offered to
                    // GetMoveToSafePointCommand.
                    var safeOrdered = orderedPositions.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (safeOrdered.Any())
                    {
                        var safePoint = AiActionCommon.GetMoveToSafePointCommand(environment, friend, safeOrdered);
                        // The returned command's position is checked again against MovementRange
                        // before it is queued.
                        if (safePoint != null && friend.MovementRange.Contains(safePoint.Position))
                        {
                            hs.Add(friend);
                            result.Enqueue(new AiPlannedSimpleCommand(safePoint));
                            // A planned unit skips the second pass over its remaining targets.
                            continue;
                        }
                    }
                }

                // Falls back to the same filtering over the attack positions of every target after
                // the first two; with A, B, C this uses only C's cells.
                orderedPositions = friend.PotentialAttackPosition
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList()
                    .Skip(2).SelectMany(p => p.Value).ToHashSet();
                orderedPositions.IntersectWith(friend.MovementRange);
                if (orderedPositions.Any())
                {
                    var safeOrdered = orderedPositions.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (safeOrdered.Any())
                    {
                        var safePoint = AiActionCommon.GetMoveToSafePointCommand(environment, friend, safeOrdered);
                        if (safePoint != null && friend.MovementRange.Contains(safePoint.Position))
                        {
                            hs.Add(friend);
                            result.Enqueue(new AiPlannedSimpleCommand(safePoint));
                        }
                    }
                }
            }

            foreach (var friend in environment.Friends
                .Where(f => !hs.Contains(f)))
            {
                if (result.Count >= limit) break;
                if (!friend.CanMove || friend.CurrentTargets.Any()) continue;
                // Picks the two enemies with the lowest Hp minus this unit's Damage, then shuffles
                // them by ordering on fresh GUIDs, so which one is tried first varies between
                // calls.
                var targets = environment.Enemies.OrderBy(e => e.Hp - friend.Damage)
                    .Take(2).OrderBy(t => Guid.NewGuid()).ToList();
                foreach (var target in targets)
                {
                    var points = friend.MovementRange
                        .OrderBy(p => Point.Distance(p, target.Position)).ToHashSet();
                    var count = points.Count;
                    // Above six reachable cells only about 45 percent are kept, rounded by
                    // Math.Round's default to-even rule: 10 cells give 4.5, which rounds to 4; 7
                    // cells give 3.15, which rounds to 3; 6 or fewer are all kept.
                    var needCount = count > 6 ? (int) Math.Round(count * .45) : count;
                    var pointsSet = points.Take(needCount).ToHashSet();
                    // Tries the call with the extra argument 0 first and falls back to the call
                    // without it when that returns null.
                    var safePoint = AiActionCommon.GetMoveToSafePointCommand(environment, friend, pointsSet, 0) ??
                                    AiActionCommon.GetMoveToSafePointCommand(environment, friend, pointsSet);
                    // The first target that yields a move ends this loop, so one unit is queued at most once.
                    if (safePoint != null && friend.MovementRange.Contains(safePoint.Position))
                    {
                        hs.Add(friend);
                        result.Enqueue(new AiPlannedSimpleCommand(safePoint));
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same choices directly through commandExecutor instead of queueing them, with no
        /// action point cap on the moves.
        /// </summary>
        protected override bool MainAction(AiEnvironment environment,
            Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var result = false;
            var k = 0;
            foreach (var friend in environment.Friends)
            {
                // Once four abilities have been used the method returns at once, so the move
                // passes below are skipped entirely.
                if (k >= 4) return result;
                // Friends whose first ability is not used don't count toward the four.
                if (!friend.UseFirstAbility(environment, commandExecutor)) continue;
                k++;
                result = true;
            }

            // Mirrors the two attack-position passes of GetCommands, but keeps no set of units
            // that have already moved.
            foreach (var friend in environment.Friends)
            {
                if (friend.CurrentTargets.Any()) continue;
                if (!friend.CanMove) continue;
                var orderedPositions = friend.PotentialAttackPosition
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList()
                    .Take(2).SelectMany(p => p.Value).ToHashSet();
                orderedPositions.IntersectWith(friend.MovementRange);
                if (orderedPositions.Any())
                {
                    var safeOrdered = orderedPositions.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (safeOrdered.Any() && AiActionCommon.MoveToSafePoint(environment, friend, safeOrdered,
                        commandExecutor))
                    {
                        result = true;
                        continue;
                    }
                }

                orderedPositions = friend.PotentialAttackPosition
                    .OrderBy(t => AiActionHelpers.TargetOrder(t.Key, friend)).ToList()
                    .Skip(2).SelectMany(p => p.Value).ToHashSet();
                orderedPositions.IntersectWith(friend.MovementRange);
                if (orderedPositions.Any())
                {
                    var safeOrdered = orderedPositions.Where(p => environment.DamageRank[p] < 1).ToHashSet();
                    if (safeOrdered.Any() && AiActionCommon.MoveToSafePoint(environment, friend, safeOrdered,
                        commandExecutor))
                    {
                        result = true;
                    }
                }
            }

            // Unlike the planning loop, there is no break after a successful move, so
            // MoveToSafePoint is called for both chosen targets of each unit.
            foreach (var friend in environment.Friends)
            {
                if (!friend.CanMove || friend.CurrentTargets.Any()) continue;
                var targets = environment.Enemies.OrderBy(e => e.Hp - friend.Damage)
                    .Take(2).OrderBy(t => Guid.NewGuid()).ToList();
                foreach (var target in targets)
                {
                    var points = friend.MovementRange
                        .OrderBy(p => Point.Distance(p, target.Position)).ToHashSet();
                    var count = points.Count;
                    var needCount = count > 6 ? (int) Math.Round(count * .45) : count;
                    var pointsSet = points.Take(needCount).ToHashSet();
                    // Same two-step call as in GetCommands: the 0 argument first, and the default
                    // call only if the first returns false.
                    if (AiActionCommon.MoveToSafePoint(environment, friend, pointsSet, commandExecutor, 0))
                    {
                        result = true;
                    }
                    else if (AiActionCommon.MoveToSafePoint(environment, friend, pointsSet, commandExecutor))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Refreshes friendly unit data after the action has run.
        /// </summary>
        public override void PostActions(AiEnvironment environment)
        {
            environment.UpdateFriends();
        }
    }
}
