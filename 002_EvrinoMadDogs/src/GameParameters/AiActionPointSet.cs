/*
 * Names eight AI action point sets, numbered 0 to 7 with explicit values.
 */
#pragma warning disable CS1591

namespace Evrino.MadDogs.GameParameters
{
    /// <summary>
    /// Because the values are explicit, reordering the members does not change any member's number.
    /// </summary>
    public enum AiActionPointSet
    {
        AttackPoints = 0,
        EnemyAttackPoints = 1,
        FarFromEnemy = 2,
        NearEnemyPoints = 3,
        NearFriendsPoints = 4,
        NearCoverEdgePoints = 5,
        NearCoverPoints = 6,
        MovePoints = 7
    }
}
