/*
 * Picks the least threatened candidate cell for an AI unit and issues a move there.
 * GetMoveToSafePointCommand narrows the candidates to enemy shelter cells when any overlap, then
 * chooses by the environment's DamageRank. MoveToSafePoint wraps that choice and passes the
 * command to ExecuteAiCommands, which checks the command's condition before calling the supplied
 * executor.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai
{
    /// <summary>
    /// 执行
    /// </summary>
    public static class AiActionCommon
    {
        /// <summary>
        /// 执行移动到安全位置
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="entity"></param>
        /// <param name="positions"></param>
        /// <param name="executeCommandFn"></param>
        /// <param name="minRate"></param>
        /// <returns></returns>
        public static bool MoveToSafePoint(AiEnvironment environment, BattleEntity entity, HashSet<Point> positions, Func<Command, ExecutionResult<Command>> executeCommandFn, float minRate = int.MaxValue)
        {
            var moveCommand = GetMoveToSafePointCommand(environment, entity, positions, minRate);
            if (moveCommand == null)
            {
                return false;
            }
            return ExecuteAiCommands(environment.ServiceProvider, executeCommandFn, moveCommand);
        }

        /// <summary>
        /// 获取可用的安全位置
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="entity"></param>
        /// <param name="positions"></param>
        /// <param name="minRate"></param>
        /// <returns></returns>
        public static MoveCommand GetMoveToSafePointCommand(AiEnvironment environment, BattleEntity entity, HashSet<Point> positions, float minRate = int.MaxValue)
        {
            if (!entity.CanMove)
            {
                return null;
            }
            // Takes the union of shelter cells of every living, visible enemy; if some of them are
            // among the candidates, only those are kept, otherwise all candidates stay.
            var safePoints = environment.Enemies.SelectMany(e => e.ShelterPoint).ToHashSet();
            safePoints.IntersectWith(positions);
            if (safePoints.Any())
            {
                positions = safePoints;
            }

            var min = Point.Zero;
            // Keeps the last cell, in set order, whose rank is at or below the running minimum, so
            // ties go to the later cell. Example: minRate 5 and ranks 3, 7, 3 take the first 3,
            // skip 7, then take the second 3.
            foreach (var position in positions)
            {
                var rate = environment.DamageRank[position];
                if (rate > minRate)
                {
                    continue;
                }

                minRate = rate;
                min = position;
            }

            // Point.Zero marks that no cell ranked at or below minRate, so no command is built.
            if (min == Point.Zero)
            {
                return null;
            }
            var moveCommand = new MoveCommand { Position = min, StuffOrPlaycardId = entity.Id };
            return moveCommand;
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="context"></param>
        /// <param name="executeCommandFn"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool ExecuteAiCommands(IServiceProvider context, Func<Command, ExecutionResult<Command>> executeCommandFn, Command command)
        {
            // Returns true once the executor has run without throwing; the ExecutionResult it
            // returns is not inspected. Any exception, including one from CheckCondition, yields
            // false.
            try
            {
                if (!command.CheckCondition(context))
                {
                    return false;
                }

                executeCommandFn(command);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
