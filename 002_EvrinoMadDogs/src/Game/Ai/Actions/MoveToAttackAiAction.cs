/*
 * Finds friendly units that have no current target and can both move and attack, then moves them
 * to a position from which they can strike an enemy and attacks. Planning and execution group
 * these units by each enemy they could reach. They order enemies by effective HP minus the summed
 * damage of the units able to reach them, and within one enemy they take the hardest hitters
 * first. GetCommands only builds a queue of move-then-attack plans, MainAction carries them out
 * through the given executor, and PostActions refreshes enemy and friend state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class MoveToAttackAiAction: AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions() => EmptyConditions;

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            Queue<AiPlannedCommand> queue = null;

            // Integer division caps the plan at half the action points, e.g. 7 points allows 3
            // commands.
            int maxWorkToDo = environment.ActionPoint / 2;
            // Keeps a unit that can reach several enemies from being planned more than once.
            var plannedUnits = new HashSet<AiEntityWrapper>();
            var targetsWithAttack = new Dictionary<BattleEntity, List<AiEntityWrapper>>();
            foreach (var ai in environment.Friends)
            {
                if (ai.CurrentTargets.Any())
                    continue;
                if (!ai.CanAttack || !ai.CanMove)
                    continue;
                foreach (var position in ai.PotentialAttackPosition.Keys)
                {
                    if (ai.CurrentTargets.Contains(position))
                        continue;
                    if (targetsWithAttack.ContainsKey(position))
                        targetsWithAttack[position].Add(ai);
                    else
                        targetsWithAttack[position] = new List<AiEntityWrapper> {ai};
                }
            }

            // Lower score comes first: an enemy with 10 effective HP reached by units dealing 4
            // and 5 scores 1, ahead of one with 20 HP reached by a single 5-damage unit (score
            // 15); overkill gives negative scores that sort even earlier.
            var sortedTargetsWithAttack =
                targetsWithAttack.OrderBy(t => t.Key.GetEffectiveHp() - t.Value.Sum(s => s.Damage));
            foreach (var targetAttacks in sortedTargetsWithAttack)
            {
                foreach (var ai in targetAttacks.Value.OrderByDescending(ai => ai.Damage))
                {
                    // While the queue is still null the lifted comparison is false, so the first
                    // command is never blocked by the cap; the break only leaves the inner loop,
                    // and later enemies hit it again at once.
                    if (queue?.Count >= maxWorkToDo)
                        break;
                    if (plannedUnits.Contains(ai))
                        continue;
                    if (!ai.CanAttack || !ai.CanMove)
                        continue;
                    if (targetAttacks.Key.IsDead)
                        continue;
                    var moveToSafePointCommand = AiActionCommon.GetMoveToSafePointCommand(environment, ai,
                        ai.PotentialAttackPosition[targetAttacks.Key]);
                    // Skips the unit when no safe point is found or the chosen point lies outside
                    // its movement range.
                    if(moveToSafePointCommand == null || !ai.MovementRange.Contains(moveToSafePointCommand.Position))
                        continue;
                    queue = queue ?? new Queue<AiPlannedCommand>(2);
                    // The move runs first and carries the attack on the chosen enemy as its
                    // follow-up.
                    var work = new AiPlannedSimpleCommand(moveToSafePointCommand,
                        new AiPlannedAttackCommand(ai, targetAttacks.Key, null));
                    queue.Enqueue(work);
                    plannedUnits.Add(ai);
                }
            }

            // Returns the shared empty commands when nothing could be planned.
            var result = queue ?? EmptyCommands;

            return result;
        }

        /// <summary>
        /// Repeats the planning grouping and order without the action-point cap or the planned-unit
        /// set, executing each move and attack at once; returns true if any attack call reports
        /// success.
        /// </summary>
        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var anyTargetChanged = false;

            var targetsWithAttack = new Dictionary<BattleEntity, List<AiEntityWrapper>>();
            foreach (var ai in environment.Friends)
            {
                if (ai.CurrentTargets.Any())
                    continue;
                if (!ai.CanAttack || !ai.CanMove)
                    continue;
                foreach (var position in ai.PotentialAttackPosition.Keys)
                {
                    if (ai.CurrentTargets.Contains(position))
                        continue;
                    if (targetsWithAttack.ContainsKey(position))
                        targetsWithAttack[position].Add(ai);
                    else
                        targetsWithAttack[position] = new List<AiEntityWrapper>{ai};
                }
            }

            var sortedTargetsWithAttack =
                targetsWithAttack.OrderBy(t => t.Key.GetEffectiveHp() - t.Value.Sum(s => s.Damage));
            foreach (var targetAttacks in sortedTargetsWithAttack)
            {
                foreach (var ai in targetAttacks.Value.OrderByDescending(ai => ai.Damage))
                {
                    if (!ai.CanAttack || !ai.CanMove)
                        continue;
                    if (targetAttacks.Key.IsDead)
                        continue;
                    // A failed move skips the attack for this unit and enemy.
                    if (!AiActionCommon.MoveToSafePoint(environment, ai, ai.PotentialAttackPosition[targetAttacks.Key], commandExecutor))
                        continue;
                    if (ai.Attack(targetAttacks.Key, commandExecutor))
                        anyTargetChanged = true;
                }
            }
            return anyTargetChanged;
        }

        public override void PostActions(AiEnvironment environment)
        {
            // Refreshes enemies then friends, so deaths and new positions from this action are
            // visible to later steps.
            environment.UpdateEnemy();
            environment.UpdateFriends();
        }
    }
}
