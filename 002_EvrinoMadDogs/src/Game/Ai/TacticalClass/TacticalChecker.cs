/*
 * Two static checks that classify the enemies in the attack zone, matching the delegate signature
 * of MainAction and CheckExecuteGroup; both return only a Result code and leave Description,
 * Commands and FreePoint at their defaults.
 */
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public class TacticalChecker
    {
        //Проверяет свобода ли зона для атаки противника
        public static ActionResultInfo CheckAttackZoneIsEmpty(AiDecisionContext context)
        {
            var eee = context.GetEnemiesForAttackZone();
            // Any enemy at all, even a single one, gives EnemyFound rather than Success.
            if (eee.Count == 0)
                return new ActionResultInfo { Result = TacticalResult.Success };
            else
                return new ActionResultInfo { Result = TacticalResult.EnemyFound };
        }

        //Проверяет наличие противника в зоне для атаки игрока и возможность атаки
        public static ActionResultInfo CheckEnemyInAttackZone(AiDecisionContext context)
        {
            var enemies = context.GetEnemiesForAttackZone();
            if (enemies.Count == 0)
                return new ActionResultInfo
                {
                    Result = TacticalResult.EnemyForAttackNotFound
                };
            // The weapon check runs only after an enemy is found, so an empty zone reports
            // EnemyForAttackNotFound even when the weapon is unusable.
            if (!PlaycardHelper.CanUseWeapon(context.Self))
                return new ActionResultInfo
                {
                    Result = TacticalResult.CantUseWeapon
                };
            return new ActionResultInfo { Result = TacticalResult.Success };
        }
    }
}
