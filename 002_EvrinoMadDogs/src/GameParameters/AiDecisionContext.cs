/*
 * Answers the tactical questions an AI asks while planning moves for one entity (Self), and caches
 * the answers. It builds lists of friends, enemies and barrels, point sets for movement, cover,
 * nearness to enemies and enemy attack reach, weapon distances and routes, each on first use
 * through an Ensure... method or a ??= assignment. Most derived sets first call
 * EnsureFriendsAndEnemies or EnsureMovePoints, so they build on those cached values. Cached values
 * stay until UpdateContext nulls the fields tied to the changed category, which makes the next
 * read rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters {
	/// <summary>
	/// Контекст для принятия решений об вычислений частых величин используя кеширование
	/// </summary>
	public sealed class AiDecisionContext {
		public static readonly ReadOnlyCollection<BattleEntity> EmptyTargets = new ReadOnlyCollection<BattleEntity>(Array.Empty<BattleEntity>());
		/// <summary>
		/// Assigned in place of several point caches when there are no move points, so those fields
		/// are no longer null and are not rebuilt until UpdateContext clears them.
		/// </summary>
		public static readonly HashSet<Point> EmptyPoints = new HashSet<Point>();
		private readonly System.IServiceProvider serviceProvider;
		private readonly MoveGraph moveGraph;

		/// <summary>
		/// Each cached point set is null until first computed; UpdateContext sets them back to null
		/// to force a rebuild.
		/// </summary>
		private HashSet<Point> movePoints;
		private HashSet<Point> enemyAttackPoints;
		private HashSet<Point> nearFriendsPoints;
		private HashSet<Point> nearEnemyPoints;
		private HashSet<Point> farFromEnemyPoints;
		private HashSet<Point> nearCoverEdgePoints;
		private HashSet<Point> nearCoverPoints;
		private List<BattleEntity> friends;
		private List<BattleEntity> enemies;
		private List<BattleEntity> barrels;
		/// <summary>
		/// Enemies within Self's weapon reach, keyed by the candidate point Self would attack from.
		/// </summary>
		private Dictionary<Point, List<BattleEntity>> enemyAttackRange;
		/// <summary>
		/// Attack points per entity, stored only when computed for the entity's current position.
		/// </summary>
		private Dictionary<BattleEntity, HashSet<Point>> entityAttackPoint;
		/// <summary>
		/// Cleared only by an Enemies update, although it also holds friends and Self.
		/// </summary>
		private Dictionary<BattleEntity, float> enemyWeaponDistance;
		private GameData gameData;
		/// <summary>
		/// Keyed by an unordered pair of endpoints, so a query from B to A reuses the entry stored
		/// for A to B.
		/// </summary>
		private Dictionary<PointTuple, List<Point>> moveRouteCache;
		private List<BattleEntity> enemiesForAttack;

		/// <summary>
		/// Both arguments are required. MoveGraph is resolved here once, while GameData is resolved
		/// lazily.
		/// </summary>
		public AiDecisionContext(IServiceProvider serviceProvider, BattleEntity aiControlled) {
			if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));
			if (aiControlled == null) throw new ArgumentNullException(nameof(aiControlled));
			this.serviceProvider = serviceProvider;
			moveGraph = serviceProvider.Resolve<MoveGraph>();
			Self = aiControlled;
		}

		/// <summary>
		/// Read by FilterCaution to decide whether invulnerable targets stay eligible.
		/// </summary>
		public bool AggressiveMode { get; set; }
		public int ActionCount { get; set; }
		public BattleEntity Self { get; private set; }
		public MoveGraph MoveGraph => moveGraph;
		public IServiceProvider ServiceProvider => serviceProvider;

		/// <summary>
		/// Resolved from the service provider on first access and kept for the life of the context.
		/// </summary>
		public GameData GameData => gameData ??= serviceProvider.Resolve<GameData>();

		/// <summary>
		/// Computes the distance from the entity's attack points at its current position and caches
		/// it per entity. Sizing the dictionary reads Enemies and Friends, which fills those lists
		/// first.
		/// </summary>
		public float GetWeaponDistance(BattleEntity battleEntity) {
			enemyWeaponDistance ??= new Dictionary<BattleEntity, float>(Enemies.Count + Friends.Count + 1);
			if (!enemyWeaponDistance.TryGetValue(battleEntity, out float distance)) {
				distance = battleEntity.GetWeaponDistance(EnsureGetAttackPoints(battleEntity));
				enemyWeaponDistance[battleEntity] = distance;
			}
			return distance;
		}


		/// <summary>
		/// Entities with the barrel explosion ability; they are kept out of Friends and Enemies.
		/// </summary>
		public List<BattleEntity> Barrels {
			get {
				EnsureFriendsAndEnemies();
				return barrels;
			}
		}
		public List<BattleEntity> Friends {
			get {
				EnsureFriendsAndEnemies();
				return friends;
			}
		}

		public List<BattleEntity> Enemies {
			get {
				EnsureFriendsAndEnemies();
				return enemies;
			}
		}

		public ActivityComponent GetActivity(BattleEntity entity) {
			return BattleEntity.FindTeamActivity(entity, ServiceProvider);
		}

		/// <summary>
		/// Resolves the moving entity from the command's id, then prices a fresh route to the
		/// target position.
		/// </summary>
		public int? GetMovieCost(MoveCommand moveCommand) {
			return GetMovieCost(BattleEntity.Find(moveCommand.StuffOrPlaycardId, serviceProvider), moveCommand.Position);
		}

		public int? GetMovieCost(BattleEntity moving, Point position) {
			return GetMovieCost(moving, moveGraph.GetMovementRoute(moving.Position, position));
		}

		/// <summary>
		/// The path includes the start cell, so steps = count - 1. Speed is floored at 0.1 to avoid
		/// dividing by zero. Example: 5 points at speed 2 gives 4 steps and ceil(4 / 2) = 2.
		/// Returns null for an empty path or when the steps exceed the move range.
		/// </summary>
		public int? GetMovieCost(BattleEntity moving, List<Point> pathPoint) {
			if (pathPoint == null || pathPoint.Count == 0) return null;
			int countStep = pathPoint.Count - 1;
			int actionCost = (int)Math.Ceiling(countStep / Math.Max(0.1f, moving.Movement.Speed));

			// A missing activity makes the comparison false, so the range is taken with argument
			// 0.
			if (countStep > moving.Movement.GetMoveRange(GetActivity(moving)?.ActionPoints > 0 ? 1 : 0)) return null;
			return actionCost;
		}

		/// <summary>
		/// Not cached: each call traces a line on the attack layer from every enemy and stops at
		/// the first one that sees the point.
		/// </summary>
		public bool InEnemySight(Point point) {
			EnsureFriendsAndEnemies();
			foreach (BattleEntity enemy in enemies) {
				if (moveGraph.CheckVisibility(enemy.Position, point, ZoneLayer.Attack)) return true;
			}
			return false;
		}

		/// <summary>
		/// Находится ли  данная точка в радиусе атаки врага.
		/// При передвижения одного игрока может участвовать опосредованно 
		/// (например перекрывает атаку одного бойца на другого)
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public bool InEnemyAttackRange(Point point) {
			return GetPoints(AiActionPointSet.EnemyAttackPoints).Contains(point);
		}

		public bool IsNearEdgeOfObstacle(Point point) {
			return GetPoints(AiActionPointSet.NearCoverEdgePoints).Contains(point);
		}

		public bool IsFarFromEnemy(Point point) {
			return GetPoints(AiActionPointSet.FarFromEnemy).Contains(point);
		}

		public bool IsNearEnemy(Point point) {
			return GetPoints(AiActionPointSet.NearEnemyPoints).Contains(point);
		}

		public List<BattleEntity> GetEnemiesForAttackZone() {
			// Cached until an Enemies or AttackPoints update clears it.
			return enemiesForAttack ??= Enemies.Where(e => IsAttackedPoint(e.Position)).ToList();
		}

		/// <summary>
		/// Results are cached per candidate point. The attack zone is a circle around that point,
		/// using the melee or ranged weapon's min and max range, or 0 and 1 without a weapon.
		/// </summary>
		public List<BattleEntity> GetEnemyAtAttackRange(Point point) {
			EnsureFriendsAndEnemies();
			enemyAttackRange ??= new Dictionary<Point, List<BattleEntity>>();
			if (!enemyAttackRange.TryGetValue(point, out List<BattleEntity> result)) {
				GameData gameData = serviceProvider.Resolve<GameData>();
				HashSet<Point> attackZone = null;
				WeaponTemplate weaponTemplate = Self.IsMeleePlaycard() ? (Self.MeleeWeapon != null ? gameData.GetWeaponTemplate(Self.MeleeWeapon.TemplateId) : null) : (Self.RangedWeapon != null ? gameData.GetWeaponTemplate(Self.RangedWeapon.TemplateId) : null);
				result = new List<BattleEntity>();
				// ZoneConstructor.Circle can return null, so the check below leaves the result
				// list empty in that case.
				attackZone = ZoneConstructor.Circle(point, 0f, weaponTemplate?.MinimalAttackRange ?? 0, weaponTemplate?.MaximalAttackRange ?? 1);
				if (attackZone != null) {
					foreach (BattleEntity enemy in enemies) {
						// Distance is measured from Self's current position, not from the
						// candidate point, against Self's own weapon distance.
						float enemyDistance = Point.Distance(Self.Position, enemy.Position);
						if (enemyDistance > GetWeaponDistance(Self)) continue;
						if (attackZone.Contains(enemy.Position)) result.Add(enemy);
					}
				}
				enemyAttackRange[point] = result;
			}

			return result;
		}

		public bool IsEnemyAtAttackRange(Point point) {
			return GetEnemyAtAttackRange(point).Count > 0;
		}

		/// <summary>
		/// Target filter of the attack actions: outside aggressive mode an invulnerable target is
		/// left alone, since attacking it only spends action points.
		/// </summary>
		public bool FilterCaution(BattleEntity target) {
			return AggressiveMode || !target.IsInvulnerable;
		}

		public bool IsMyPoint(Point point) {
			return Self.Position == point;
		}

		public bool HasMovedInThisTurn() {
			// False when Self or its movement component is null.
			return Self?.Movement?.MadeMoveInThisTurn == true;
		}

		/// <summary>
		/// Paired sets (near/far enemy, cover/cover edge) are built together by one Ensure call. An
		/// unknown enum value throws.
		/// </summary>
		public HashSet<Point> GetPoints(AiActionPointSet pointSet) {
			switch (pointSet) {
				case AiActionPointSet.AttackPoints:
					return EnsureGetAttackPoints(Self);
				case AiActionPointSet.EnemyAttackPoints:
					EnsureEnemyAttackPoints();
					return enemyAttackPoints;
				case AiActionPointSet.FarFromEnemy:
				case AiActionPointSet.NearEnemyPoints:
					EnsureNearAndFarFromEnemy();
					return pointSet == AiActionPointSet.NearEnemyPoints ? nearEnemyPoints : farFromEnemyPoints;
				case AiActionPointSet.NearFriendsPoints:
					EnsureNearFriendsPoints();
					return nearFriendsPoints;
				case AiActionPointSet.NearCoverEdgePoints:
				case AiActionPointSet.NearCoverPoints:
					EnsureNearCoverPoints();
					return pointSet == AiActionPointSet.NearCoverEdgePoints ? nearCoverEdgePoints : nearCoverPoints;
				case AiActionPointSet.MovePoints:
					EnsureMovePoints();
					return movePoints;
				default:
					throw new ArgumentOutOfRangeException(nameof(pointSet), pointSet, null);
			}
		}

		/// <summary>
		/// Rebuilding is gated on enemies alone, and friends and barrels are filled in the same
		/// pass. The barrel check comes first, so a barrel with a team is never counted as friend
		/// or enemy. Entities without a team are skipped.
		/// </summary>
		private void EnsureFriendsAndEnemies() {
			if (enemies != null) return;
			PlaycardsHelper selectorHelper = serviceProvider.Resolve<PlaycardsHelper>();
			var enemyList = new List<BattleEntity>();
			var friendList = new List<BattleEntity>();
			var barrelList = new List<BattleEntity>();
			foreach (BattleEntity entity in selectorHelper.List(PlaycardsFilter.IsNotDead)) {
				if (entity.HasAbility(GameData.Abilities.BarrelExplosion.Id)) {
					barrelList.Add(entity);
					continue;
				}
				if (entity.Team == null) continue;
				((TeamId)entity.Team == Self.Team.Id ? friendList : enemyList).Add(entity);
			}
			enemies = enemyList;
			friends = friendList;
			barrels = barrelList;
		}

		private void EnsureNearCoverPoints() {
			if (nearCoverPoints != null) return;
			EnsureMovePoints();
			// With nothing reachable, both cover sets become the shared empty set.
			if (movePoints.Count == 0) {
				nearCoverPoints = EmptyPoints;
				nearCoverEdgePoints = EmptyPoints;
				return;
			}
			// Пересечение с movePoints т.к почти всегда есть точки из которых можно достать 
			//из за того что можно атаковать через стену 
			nearCoverPoints = new HashSet<Point>(moveGraph.GetPointsNearStaticObstacles());
			nearCoverPoints.IntersectWith(movePoints);
			// Edge points are a subset of cover points, so they are also limited to reachable
			// cells.
			nearCoverEdgePoints = new HashSet<Point>(nearCoverPoints);
			nearCoverEdgePoints.IntersectWith(moveGraph.GetPointsNearStaticObstacleEdges());
		}

		/// <summary>
		/// Union of the cells within movement range 1 of each friend. It is not limited to Self's
		/// move points.
		/// </summary>
		private void EnsureNearFriendsPoints() {
			if (nearFriendsPoints != null) return;
			EnsureFriendsAndEnemies();
			var points = new HashSet<Point>();
			foreach (BattleEntity friend in friends) {
				foreach (Point point in moveGraph.GetMovementRange(friend.Position, 1)) points.Add(point);
			}
			nearFriendsPoints = points;
		}

		/// <summary>
		/// Rebuilding is gated on farFromEnemyPoints, so clearing that one field rebuilds both
		/// sets.
		/// </summary>
		private void EnsureNearAndFarFromEnemy() {
			if (farFromEnemyPoints != null) return;
			EnsureFriendsAndEnemies();
			EnsureMovePoints();
			if (movePoints.Count == 0) {
				farFromEnemyPoints = EmptyPoints;
				nearEnemyPoints = EmptyPoints;
				return;
			}

			var result = new List<Point>(movePoints);
			// Orders reachable points by the sum of squared distances to all enemies, largest
			// first. With no enemies every sum is 0, so the order carries no meaning.
			result.Sort((x, y) => {
				float distX = 0f;
				float distY = 0f;
				foreach (BattleEntity enemy in enemies) {
					distX += (x - enemy.Position).GetSqrMagnitude();
					distY += (y - enemy.Position).GetSqrMagnitude();
				}
				return distY.CompareTo(distX);
			});
			// The first 30 points are the farthest and the last 30 the nearest. With fewer than 60
			// points the sets overlap: for 40 points, far holds indices 0 to 29 and near holds 10
			// to 39.
			farFromEnemyPoints = new HashSet<Point>(result.Take(30));
			nearEnemyPoints = new HashSet<Point>(result.Skip(Math.Max(0, result.Count - 30)));
		}

		/// <summary>
		/// Union of each enemy's attack points from its current cell; computing them also fills the
		/// per-entity cache.
		/// </summary>
		private void EnsureEnemyAttackPoints() {
			if (enemyAttackPoints != null) return;
			EnsureFriendsAndEnemies();
			var points = new HashSet<Point>();
			foreach (BattleEntity enemy in enemies) {
				points.UnionWith(EnsureGetAttackPoints(enemy));
			}
			enemyAttackPoints = points;
		}

		/// <summary>
		/// Получить точки атаки для юнита тек
		/// </summary>
		/// <param name="battleEntity"></param>
		/// <param name="position"></param>
		public HashSet<Point> EnsureGetAttackPoints(BattleEntity battleEntity, Point position) {
			if (position == battleEntity.Position && entityAttackPoint != null && entityAttackPoint.ContainsKey(battleEntity)) {
				return entityAttackPoint[battleEntity];
			}
			entityAttackPoint ??= new Dictionary<BattleEntity, HashSet<Point>>();

			EnsureFriendsAndEnemies();
			var gameData = serviceProvider.Resolve<GameData>();
			PlaycardsHelper helper = serviceProvider.Resolve<PlaycardsHelper>();
			HashSet<Point> attackZone = helper.GetAbilityUsePointsFromPosition(battleEntity.GetWeaponAbility(gameData), position);
			if (position == battleEntity.Position) entityAttackPoint[battleEntity] = attackZone;
			return attackZone;
		}

		public HashSet<Point> EnsureGetAttackPoints(BattleEntity battleEntity) {
			return EnsureGetAttackPoints(battleEntity, battleEntity.Position);
		}

		/// <summary>
		/// The move range argument is 1 when Self's team activity has action points left, else 0.
		/// Self's own cell is removed so that staying put does not count as a move.
		/// </summary>
		private void EnsureMovePoints() {
			if (movePoints != null) return;
			int activityActionPoints = GetActivity(Self)?.ActionPoints ?? 0;
			MovementComponent movement = Self.Movement;
			movePoints = movement == null ? EmptyPoints : moveGraph.GetMovementRange(Self.Position, movement.GetMoveRange(activityActionPoints > 0 ? 1 : 0));
			movePoints.Remove(Self.Position);
		}

		/// <summary>
		/// Not cached, and only whether costs is positive matters. Unlike EnsureMovePoints, it
		/// reads Self.Movement without a null check.
		/// </summary>
		public HashSet<Point> GetMovePointsWithRange(int costs) {
			MovementComponent movement = Self.Movement;
			var movePoint = moveGraph.GetMovementRange(Self.Position, movement.GetMoveRange(costs > 0 ? 1 : 0));
			movePoint.Remove(Self.Position);
			return movePoint;
		}

		/// <summary>
		/// Checks the four orthogonal neighbours in the order +X, -X, +Y, -Y and returns the first
		/// state that is not Clear, with its cell in coord. If all are clear, it returns the last
		/// state read, with coord at (X, Y-1).
		/// </summary>
		public CellState GetObstacleAroudPoint(Point point, out Point coord) {
			coord = new Point(point.X + 1, point.Y);
			CellState state = moveGraph.GetState(coord);
			if (state != CellState.Clear) return state;
			coord = new Point(point.X - 1, point.Y);
			state = moveGraph.GetState(coord);
			if (state != CellState.Clear) return state;
			coord = new Point(point.X, point.Y + 1);
			state = moveGraph.GetState(coord);
			if (state != CellState.Clear) return state;
			coord = new Point(point.X, point.Y - 1);
			state = moveGraph.GetState(coord);
			return state;
		}

		public bool CanMoveToPosition(Point position) {
			// Only a check result equal to true allows the move.
			return TacticalCommand.Check.EntityCanMoveIntoCell(serviceProvider, Self.Id, position) == true;
		}

		public bool IsVisibility(Point pointA, Point pointB, ZoneLayer layer = ZoneLayer.Movement) {
			return moveGraph.CheckVisibility(pointA, pointB, layer);
		}

		/// <summary>
		/// A route is stored even when the graph returns null, so a failed lookup is not repeated.
		/// </summary>
		public List<Point> GetMovementRoute(Point sourcePoint, Point destinationPoint) {
			moveRouteCache ??= new Dictionary<PointTuple, List<Point>>();
			var pointTuple = new PointTuple(sourcePoint, destinationPoint);
			if (!moveRouteCache.TryGetValue(pointTuple, out List<Point> pointRoute)) {
				pointRoute = moveGraph.GetMovementRoute(sourcePoint, destinationPoint);
				moveRouteCache[pointTuple] = pointRoute;
			}
			return pointRoute;
		}

		/// <summary>
		/// Flags can be combined. Friends also clears enemies, because both lists are built in one
		/// pass gated on enemies. Enemies, Friends and MovePoints each clear farFromEnemyPoints,
		/// which forces the near/far sets to rebuild. The route cache and the weapon-distance cache
		/// (outside Enemies) are never cleared here.
		/// </summary>
		public void UpdateContext(UpdateTarget targets) {
			if ((targets & UpdateTarget.Enemies) == UpdateTarget.Enemies) {
				enemies = null;
				enemyAttackPoints = null;
				nearEnemyPoints = null;
				enemyAttackRange = null;
				enemyWeaponDistance = null;
				farFromEnemyPoints = null;
				entityAttackPoint = null;
				enemiesForAttack = null;
			}
			if ((targets & UpdateTarget.Friends) == UpdateTarget.Friends) {
				friends = null;
				enemies = null;
				nearFriendsPoints = null;
				farFromEnemyPoints = null;
			}
			if ((targets & UpdateTarget.AttackPoints) == UpdateTarget.AttackPoints) {
				entityAttackPoint = null;
				enemiesForAttack = null;
			}
			if ((targets & UpdateTarget.MovePoints) == UpdateTarget.MovePoints) {
				movePoints = null;
				nearCoverPoints = null;
				farFromEnemyPoints = null;
			}
		}

		/// <summary>
		/// Попадает ли встреченный юнит в точку атаки
		/// </summary>
		/// <param name="position"></param>
		public bool IsAttackedPoint(Point position) {
			return IsAttackedPoint(Self, position);
		}

		/// <summary>
		/// The distance test against the weapon distance is a quick first check; only then is the
		/// position looked up in the entity's cached attack points.
		/// </summary>
		public bool IsAttackedPoint(BattleEntity battleEntity, Point position) {
			float distance = Point.Distance(battleEntity.Position, position);
			if (distance > GetWeaponDistance(battleEntity)) return false; //Вне диапозона атаки
			return EnsureGetAttackPoints(battleEntity).Contains(position);
		}

		/// <summary>
		/// Visible when the trace is not stopped, or stops at the destination, or stops on a cell
		/// that is not a large obstacle.
		/// </summary>
		public bool IsVisibilityPerson(Point sourcePosition, Point destinationPosition) {
			Point? visibility = MoveGraph.TracePointVisibilityBresenham(sourcePosition, destinationPosition, null, ZoneLayer.Movement);
			// The trace stopped on an earlier cell, and only a large static or dynamic obstacle
			// there blocks sight.
			if (visibility != null && visibility != destinationPosition) {
				CellState state = MoveGraph.GetState(visibility.Value);
				if (state == CellState.LargeStaticObstacle || state == CellState.LargeDynamicObstacle) return false;
				return true;
			}
			return visibility == null || visibility == destinationPosition;
		}


		#region PointTuple

		/// <summary>
		/// Orders the endpoints with CompareTo so that (A, B) and (B, A) store the same fields and
		/// hash alike. Equals also accepts the swapped order.
		/// </summary>
		private class PointTuple : IEquatable<PointTuple> {
			public PointTuple(Point startPoint, Point endPoint) {
				if (startPoint.CompareTo(endPoint) > 0) {
					StartPoint = endPoint;
					EndPoint = startPoint;
				} else {
					StartPoint = startPoint;
					EndPoint = endPoint;
				}
			}

			public Point StartPoint { get; }
			public Point EndPoint { get; }

			public bool Equals(PointTuple other) {
				if (ReferenceEquals(null, other)) return false;
				if (ReferenceEquals(this, other)) return true;
				return StartPoint.Equals(other.StartPoint) && EndPoint.Equals(other.EndPoint) ||
				       StartPoint.Equals(other.EndPoint) && EndPoint.Equals(other.StartPoint);
			}

			public override bool Equals(object obj) {
				if (ReferenceEquals(null, obj)) return false;
				if (ReferenceEquals(this, obj)) return true;
				return obj.GetType() == GetType() && Equals((PointTuple)obj);
			}

			public override int GetHashCode() {
				unchecked {
					return (StartPoint.GetHashCode() * 397) ^ EndPoint.GetHashCode();
				}
			}

			public static bool operator ==(PointTuple left, PointTuple right) {
				return Equals(left, right);
			}

			public static bool operator !=(PointTuple left, PointTuple right) {
				return !Equals(left, right);
			}
		}

		#endregion
	}
}
