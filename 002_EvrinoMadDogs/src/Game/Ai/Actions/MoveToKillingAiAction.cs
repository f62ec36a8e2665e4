/*
 * Moves friendly units to positions from which they can finish off an enemy, then attacks.
 * GetCommands and MainAction share one search. Friends are taken in Id order, killable enemies are
 * ranked, attack positions are sorted by damage rank and filtered, and AiActionCommon chooses a
 * safe point among them. GetCommands only queues planned move-then-attack pairs, while MainAction
 * runs them through the executor. PostActions then updates enemies and friends.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class MoveToKillingAiAction : AiAction
    {
        /// <summary>
        /// Needs more than one action point and a friend with an attack position against an enemy
        /// whose effective HP is strictly below that friend's damage.
        /// </summary>
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions() => new Func<AiEnvironment, bool>[]
        {
            environment => environment.ActionPoint > 1,
            environment => environment.Friends.Any(
                friend => friend.PotentialAttackPosition.Any(enemy => enemy.Key.GetEffectiveHp() < friend.Damage))
        };

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            // At most half the action points, rounded down, get a plan: 5 points allow 2
            // move-and-attack pairs.
            var maxFriends = environment.ActionPoint / 2;
            var commands = (Queue<AiPlannedCommand>)null;
            var playcardsHelper = environment.ServiceProvider.Resolve<PlaycardsHelper>();
            foreach (var friend in environment.Friends.OrderBy(f => f.Id))
            {
                // While commands is null the lifted comparison is false, so the cap cannot stop
                // the loop before the first plan is queued.
                if (commands?.Count >= maxFriends) break;
                if (!friend.CanMove && !friend.CanAttack) continue;
                // Enemies are killable here by raw hit points; the highest HP comes first, and
                // ties go to the enemy with the higher full weapon damage.
                var targets = from pa in friend.PotentialAttackPosition
                              where pa.Key.Health.HitPoints <= friend.Damage
                              orderby pa.Key.Health.HitPoints descending, pa.Key.GetFullWeaponDamage() descending
                              select pa;
                foreach (var target in targets)
                {
                    var sortedPoints = target.Value.OrderBy(p => environment.DamageRank[p]);
                    var sortedPointsFiltered = new HashSet<Point>();
                    foreach (var point in sortedPoints)
                    {
                        var possibleShelter = playcardsHelper.GetAbilityShelterPoint(friend.MainAttack, point);
                        // A point is dropped when the target's position is among the shelter
                        // points for the friend's main attack from there and the target's
                        // effective HP exceeds half the friend's damage. With damage 10, an
                        // effective HP of 6 drops the point and 5 keeps it.
                        if (possibleShelter.Contains(target.Key.Position) && target.Key.GetEffectiveHp() > friend.Damage * 0.5) { }
                        else sortedPointsFiltered.Add(point);
                    }

                    // A target already among the friend's current targets needs no move, so no
                    // plan is made for it and the next target is tried.
                    if (friend.CurrentTargets.Contains(target.Key)) continue;

                    var moveCommand = AiActionCommon.GetMoveToSafePointCommand(environment, friend, sortedPointsFiltered);
                    // The safe point must lie in the movement range. The attack is chained after
                    // the move, and break limits each friend to one plan.
                    if (moveCommand != null && friend.MovementRange.Contains(moveCommand.Position))
                    {
                        commands = commands ?? new Queue<AiPlannedCommand>();
                        commands.Enqueue(
                            new AiPlannedSimpleCommand(moveCommand, new AiPlannedAttackCommand(friend, target.Key)));
                        break;
                    }
                }
            }
            return commands ?? EmptyCommands;
        }
        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var result = false;
            var playcardsHelper = environment.ServiceProvider.Resolve<PlaycardsHelper>();
            foreach (var friend in environment.Friends.OrderBy(f => f.Id))
            {
                if (friend.ActionPoint < 2) continue;
                if (!friend.CanMove && !friend.CanAttack) continue;
                var targets = from pa in friend.PotentialAttackPosition
                              where pa.Key.Health.HitPoints <= friend.Damage
                              orderby pa.Key.Health.HitPoints descending, pa.Key.GetFullWeaponDamage() descending
                              select pa;
                foreach (var target in targets)
                {
                    var sortedPoints = target.Value.OrderBy(p => environment.DamageRank[p]);
                    var sortedPointsFiltered = new HashSet<Point>();
                    foreach (var point in sortedPoints)
                    {
                        var possibleShelter = playcardsHelper.GetAbilityShelterPoint(friend.MainAttack, point);
                        if (possibleShelter.Contains(target.Key.Position) && target.Key.GetEffectiveHp() > friend.Damage * 0.5) { }
                        else sortedPointsFiltered.Add(point);
                    }
                    // An already attackable target needs no move; otherwise the attack follows
                    // only a successful move. The loop continues over later targets, so one friend
                    // may attack several.
                    if (!friend.CurrentTargets.Contains(target.Key) && !AiActionCommon.MoveToSafePoint(environment, friend, sortedPointsFiltered, commandExecutor)) continue;
                    if (friend.Attack(target.Key, commandExecutor)) result = true;
                }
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
