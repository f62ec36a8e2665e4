/*
 * Exposes a shared test that reports whether the AI environment still has action points left.
 */
using Evrino.MadDogs.Game.Commands.Tactical;

namespace Evrino.MadDogs.Game.Ai
{
    /// <summary>
    /// 执行一致的检查
    /// </summary>
    public static class AiActionChecks
    {
        public static bool HasActionPoints(AiEnvironment environment)
        {
            return environment.HasActionPoint;
        }
    }
}
