/*
 * Each movable friend, ranged ones before melee, picks its best target, attacks it if it is
 * already in range, and then moves to a safe point. GetCommands queues these as planned commands:
 * either an attack with the move chained after it, or a lone move. MainAction executes them in the
 * same order, and PostActions then updates enemies and friends.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Actions
{
    public class SelfPreservationAiAction : AiAction
    {
        protected override IEnumerable<Func<AiEnvironment, bool>> GetConditions() => new Func<AiEnvironment, bool>[]
        {
            AiActionChecks.HasActionPoints
        };

        protected override Queue<AiPlannedCommand> GetCommands(AiEnvironment environment)
        {
            var commands = (Queue<AiPlannedCommand>)null;
            // The ordering key is -1 for non-melee friends and 1 for melee ones, so ranged friends
            // act first.
            foreach (var friend in environment.Friends.OrderBy(f => f.IsMelee ? 1 : -1))
            {
                if (!friend.CanMove) continue;
                // Current targets are preferred. Only when there are none is the best enemy among
                // the potential attack positions taken, and both lists are ranked by
                // AiActionHelpers.TargetOrder.
                var target = friend.CurrentTargets.OrderBy(t => AiActionHelpers.TargetOrder(t, friend)).FirstOrDefault()
                    ?? friend.PotentialAttackPosition.Keys.OrderBy(t => AiActionHelpers.TargetOrder(t, friend)).FirstOrDefault();
                if (target == null) continue;
                Command attackCommand = null;
                if (friend.CurrentTargets.Contains(target) && friend.CanAttack)
                    attackCommand = friend.GetAttackCommand(target);
                var moveCommand = AiActionCommon.GetMoveToSafePointCommand(environment, friend,
                    friend.IsMelee ? friend.MovementRange : friend.PotentialAttackPosition[target]);
                if (moveCommand == null) continue;
                commands = commands ?? new Queue<AiPlannedCommand>();
                commands.Enqueue(attackCommand != null
                    ? new AiPlannedSimpleCommand(attackCommand, new AiPlannedMoveCommand(friend, moveCommand))
                    : new AiPlannedSimpleCommand(moveCommand));
            }

            return commands ?? EmptyCommands;
        }

        protected override bool MainAction(AiEnvironment environment, Func<Command, ExecutionResult<Command>> commandExecutor)
        {
            var result = false;
            foreach (var friend in environment.Friends.OrderBy(f => f.IsMelee ? 1 : -1))
            {
                if (!friend.CanMove) continue;
                var target = friend.CurrentTargets.OrderBy(t => AiActionHelpers.TargetOrder(t, friend)).FirstOrDefault()
                    ?? friend.PotentialAttackPosition.Keys.OrderBy(t => AiActionHelpers.TargetOrder(t, friend)).FirstOrDefault();
                if (target == null) continue;
                if (friend.CurrentTargets.Contains(target) && friend.CanAttack)
                {
                    if (friend.Attack(target, commandExecutor)) result = true;
                }
                // The move runs whether or not the attack happened or succeeded, and either
                // success makes the action report a result.
                if (AiActionCommon.MoveToSafePoint(environment, friend,
                    friend.IsMelee ? friend.MovementRange : friend.PotentialAttackPosition[target], commandExecutor))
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
