/*
 * Scores a target by how much of its effective hit points would remain after one hit from the
 * source.
 */
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai
{
    public static class AiActionHelpers
    {
        /// <summary>
        /// 执行目标优先级
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static float TargetOrder(BattleEntity target, AiEntityWrapper source)
        {
            var hp = target.GetEffectiveHp();
            var n = hp - source.Damage;
            // A killing hit returns the overshoot, zero or below; otherwise the remaining
            // fraction. Example: hp 10 with damage 4 gives 0.6, and damage 12 gives -2.
            if (n <= 0)
            {
                return n;
            }

            return n / hp;
        }
    }
}
