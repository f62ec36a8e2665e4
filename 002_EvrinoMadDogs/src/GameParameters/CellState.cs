/*
 * Enumerates the states of a battle map cell: clear, unused, or a large or small, static or
 * dynamic obstacle.
 */
namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Представление состояния игровой карты сражения
    /// 
    /// </summary>
    [System.Serializable]
    public enum CellState
    {
        /// <summary>
        /// Clear is value 0, so an unset cell reads as clear.
        /// </summary>
        Clear,
        Unused,
        LargeStaticObstacle,
        SmallStaticObstacle,
        LargeDynamicObstacle,
        SmallDynamicObstacle,
    }
}
