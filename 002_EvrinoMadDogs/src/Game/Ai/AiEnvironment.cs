/*
 * Builds the AI's picture of one battle for a given team: wrappers for its own and the opposing
 * units, each friend's targets and potential attack cells, and a per-cell DamageRank that sums
 * enemy threat. The constructor resolves GameData and runs Initialize once. Afterwards UpdateEnemy
 * drops dead enemies and rebuilds DamageRank, and UpdateFriends refreshes friends whose position
 * changed. Enemies is rebuilt as a new list on every access and leaves out dead or hidden units.
 */
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai
{
    public class AiEnvironment
    {
        public readonly IServiceProvider ServiceProvider;
        public readonly ILog Logger;
        private readonly TeamId myTeamId;

        public AiEnvironment(IServiceProvider serviceProvider, TeamId teamId, ILog logger)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException("serviceProvider");
            }

            myTeamId = teamId;
            Logger = logger;
            ServiceProvider = serviceProvider;
            GameData = serviceProvider.Resolve<GameData>();
            Initialize();
        }

        public GameData GameData { get; }
        /// <summary>
        /// 己方单位
        /// </summary>
        public ICollection<AiEntityWrapper> Friends => MyTeam.Values;

        /// <summary>
        /// 敌方单位
        /// </summary>
        public ICollection<AiEntityWrapper> Enemies => OtherTeam.Where(s => s.Key.IsAlive && !s.Key.IsHidden).Select(s => s.Value).ToList();

        /// <summary>
        /// 行动点控制
        /// </summary>
        public bool HasActionPoint => Friends.FirstOrDefault()?.HasActionPoint ?? false;
        /// <summary>
        /// Read from the first friend, whose value comes through its team activity lookup; with no
        /// friends, this falls back to 0 and HasActionPoint to false.
        /// </summary>
        public int ActionPoint => Friends.FirstOrDefault()?.ActionPoint ?? 0;

        /// <summary>
        /// 伤害池
        /// </summary>
        public readonly Dictionary<Point, float> DamageRank = new Dictionary<Point, float>(40);

        /// <summary>
        /// 己方
        /// </summary>
        public readonly Dictionary<BattleEntity, AiEntityWrapper> MyTeam = new Dictionary<BattleEntity, AiEntityWrapper>(4);

        /// <summary>
        /// 对方
        /// </summary>
        public readonly Dictionary<BattleEntity, AiEntityWrapper> OtherTeam = new Dictionary<BattleEntity, AiEntityWrapper>(4);

        public readonly Random Random = new Random();

        /// <summary>
        /// Positions recorded by Initialize, which UpdateFriends compares with current positions to
        /// find which friends moved.
        /// </summary>
        private readonly Dictionary<BattleEntity, Point> myTeamPositions = new Dictionary<BattleEntity, Point>(4);

        /// <summary>
        /// 更新敌方
        /// </summary>
        public void UpdateEnemy()
        {
            // Returns early unless some enemy has died, so DamageRank is recomputed only after a
            // death and otherwise keeps its last values.
            HashSet<BattleEntity> deadEnemies = null;
            foreach (var entityWrapper in OtherTeam.Values)
            {
                if (entityWrapper.IsAlive)
                {
                    continue;
                }

                if (deadEnemies == null)
                {
                    deadEnemies = new HashSet<BattleEntity>();
                }

                // Adds the wrapper through its implicit conversion, so the set holds the same
                // entities that key OtherTeam.
                deadEnemies.Add(entityWrapper);
            }

            if (deadEnemies == null || !deadEnemies.Any())
            {
                return;
            }
            foreach (var deadEnemy in deadEnemies)
            {
                OtherTeam.Remove(deadEnemy);
            }
            // The keys are copied first because assigning through the indexer while enumerating
            // the live key collection can invalidate the enumerator. Every cell is reset before
            // the new sum.
            foreach (var key in DamageRank.Keys.ToList())
            {
                DamageRank[key] = 0;
            }

            // Re-sums threat from the surviving visible enemies using their cached AttackRange;
            // each cell gets the enemy's full damage, halved on that enemy's shelter cells.
            // Example: damage 8 adds 4 on a shelter cell and 8 elsewhere, and two enemies covering
            // one cell add up.
            foreach (var entityWrapper in Enemies)
            {
                foreach (var point in entityWrapper.AttackRange)
                {
                    DamageRank[point] += entityWrapper.ShelterPoint.Contains(point) ? (float)(entityWrapper.Damage * 0.5) : entityWrapper.Damage;
                }
            }

            // Dead enemies are purged from each friend's targets and potential attack cells.
            foreach (var friend in Friends)
            {
                foreach (var entity in deadEnemies)
                {
                    friend.CurrentTargets.Remove(entity);
                    friend.PotentialAttackPosition.Remove(entity);
                }
            }
        }

        /// <summary>
        /// 更新己方
        /// </summary>
        public void UpdateFriends()
        {
            // A friend counts as moved when its recorded position differs from its current one; if
            // nobody moved, nothing is recomputed.
            HashSet<BattleEntity> movedFriends = null;
            foreach (var entityWrapper in Friends)
            {
                if (myTeamPositions[entityWrapper] == entityWrapper.Position)
                {
                    continue;
                }

                if (movedFriends == null)
                {
                    movedFriends = new HashSet<BattleEntity>();
                }

                movedFriends.Add(entityWrapper);
            }

            if (movedFriends == null || !movedFriends.Any())
            {
                return;
            }
            var playcardManager = ServiceProvider.Resolve<PlaycardsHelper>();
            foreach (var movedFriend in movedFriends)
            {
                var entityWrapper = MyTeam[movedFriend];
                entityWrapper.Update();
                entityWrapper.CurrentTargets.Clear();
                foreach (var enemy in Enemies)
                {
                    // Targets are rebuilt here from the current position, so only reachable
                    // enemies stay listed.
                    if (entityWrapper.AttackRange.Contains(enemy.Position))
                        entityWrapper.CurrentTargets.Add(enemy);

                    // Cells from which this friend's main attack can reach the enemy, found by
                    // running the use-points query from the enemy's position.
                    entityWrapper.PotentialAttackPosition[enemy] = playcardManager.GetAbilityUsePointsFromPosition(entityWrapper.MainAttack, enemy.Position);
                }
            }
        }

        /// <summary>
        /// Creates a zero entry for every cell of the move graph, so later DamageRank lookups and
        /// increments find a key for any cell inside the grid.
        /// </summary>
        private void Initialize()
        {
            #region 创建伤害池

            var moveGraph = ServiceProvider.Resolve<MoveGraph>();
            for (var i = 0; i < moveGraph.Height; i++)
            {
                for (var j = 0; j < moveGraph.Width; j++)
                {
                    var position = new Point(j, i);
                    DamageRank[position] = 0;
                }
            }

            #endregion
            var playcardManager = ServiceProvider.Resolve<PlaycardsHelper>();
            foreach (var playcard in playcardManager.List(PlaycardsFilter.IsNotDead))
            {
                // Units with no team, or on the neutral team, are left out of both sides.
                if (playcard.Team == null || playcard.Team.Id == TeamId.Neutral)
                {
                    continue;
                }

                if (playcard.Team.Id == myTeamId)
                    MyTeam[playcard] = new AiEntityWrapper(playcard, ServiceProvider);
                else
                    OtherTeam[playcard] = new AiEntityWrapper(playcard, ServiceProvider);
            }

            // FillAbilities runs only for friends, so enemy wrappers keep empty ability groups.
            // Each friend's targets are chosen from enemy positions at startup.
            foreach (var entityWrapper in Friends)
            {
                foreach (var enemy in Enemies)
                {
                    if (entityWrapper.AttackRange.Contains(enemy.Position))
                        entityWrapper.CurrentTargets.Add(enemy);

                    entityWrapper.PotentialAttackPosition[enemy] = playcardManager.GetAbilityUsePointsFromPosition(entityWrapper.MainAttack, enemy.Position);
                }
                myTeamPositions[entityWrapper] = entityWrapper.Position;
                entityWrapper.FillAbilities();
            }
            // Runs the same threat sum that UpdateEnemy repeats after a death.
            foreach (var entityWrapper in Enemies)
            {
                foreach (var point in entityWrapper.AttackRange)
                {
                    DamageRank[point] += entityWrapper.ShelterPoint.Contains(point) ? (float)(entityWrapper.Damage * 0.5) : entityWrapper.Damage;
                }
            }
        }
    }
}
