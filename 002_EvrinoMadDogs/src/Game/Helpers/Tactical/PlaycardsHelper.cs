/*
 * Looks up battle entities in the playcard group by numeric id or template id, and computes the
 * grid cells an ability can reach, hit or shelter behind. The zone methods start from a zone
 * generator (the ability's own, or the owning entity's weapon attack zone), drop cells that are
 * out of bounds or large static obstacles, then keep only cells the move graph reports as visible
 * from the origin. The target methods turn those cells into the entities standing on them,
 * filtered by the template's target check when it has a selector or base ability. The id methods
 * return one more than the largest id found among the matching components.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Utils;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	public class PlaycardsHelper : HelperBase
	{
		#region Constants and Fields

		/// <summary>
		/// Group name under which playcard entities are registered in the world's group manager;
		/// Find and List read only this group.
		/// </summary>
		private const string PLAYCARD_GROUP = "PLAYCARD";

		#endregion

		#region Constructors and Destructors

		public PlaycardsHelper(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Same lookup as Find by id, but a miss throws InvalidOperationException instead of
		/// returning null.
		/// </summary>
		public BattleEntity Get(int playcardId)
		{
			var entity = Find(playcardId);
			if (entity != null) return entity;
			throw new InvalidOperationException($"Unable to find playcard with id {playcardId}.");
		}

		/// <summary>
		/// Linear scan of the group that skips deleted entities and returns the first match wrapped
		/// in a new BattleEntity, or null when nothing matches.
		/// </summary>
		public BattleEntity Find(int playcardId)
		{
			var world = World;
			var bag = world.GroupManager.GetEntities(PLAYCARD_GROUP);
			foreach (var entity in bag)
			{
				if (entity.IsDeleted) continue;

				var playcard = GetMappedComponent<PlaycardComponent>(entity);
				if (playcard.Id == playcardId) return BattleEntity.Create(entity);
			}

			return null;
		}

		/// <summary>
		/// Same scan keyed on TemplateId; when several playcards share a template, whichever comes
		/// first in the group wins.
		/// </summary>
		public BattleEntity Find(string playcardTemplateId)
		{
			var world = World;
			var bag = world.GroupManager.GetEntities(PLAYCARD_GROUP);
			foreach (var entity in bag)
			{
				if (entity.IsDeleted) continue;

				var playcard = GetMappedComponent<PlaycardComponent>(entity);
				if (playcard.TemplateId == playcardTemplateId) return BattleEntity.Create(entity);
			}

			return null;
		}

		public HashSet<Point> GetAbilityShelterPoint(Ability ability, BattleEntity attacker)
		{
			return GetAbilityShelterPoint(ability, attacker.Position);
		}

		/// <summary>
		/// Candidate cells are those beside static obstacles or their corners, narrowed to cells
		/// the ability reaches from position, then to cells with an obstacle on the line from
		/// position.
		/// </summary>
		public HashSet<Point> GetAbilityShelterPoint(Ability ability, Point position)
		{
			var moveGraph = this.Resolve<MoveGraph>();
			var abilityShelterPoints = new HashSet<Point>(moveGraph.GetPointsNearStaticObstacles());
			abilityShelterPoints.UnionWith(moveGraph.GetPointsNearStaticObstaclesAngles());

			var attackerVisiblePoints = GetAbilityUsePointsFromPosition(ability, position);
			abilityShelterPoints.IntersectWith(attackerVisiblePoints);

			// A reachable cell with a clear line from position is dropped, so only obstructed
			// cells remain.
			abilityShelterPoints.RemoveWhere(p => !moveGraph.HaveObstacleInLine(position, p));

			return abilityShelterPoints;
		}

		public HashSet<Point> GetAbilityUsePoints(Ability ability, BattleEntity caster)
		{
			return GetAbilityUsePointsFromPosition(ability, caster.Position);
		}

		/// <summary>
		/// When the template inherits zones from the ranged or melee slot, the ability's own use
		/// zone is replaced by the attack zone of that weapon on the entity found through
		/// ProvidedBy. A missing owner or weapon leaves the generator null.
		/// </summary>
		public HashSet<Point> GetAbilityPointsFromZone(Ability ability, Point position)
		{
			var moveGraph = this.Resolve<MoveGraph>();
			HashSet<Point> result;
			ZoneGenerator useZoneGenerator = ability.GetUseZone(GameData);
			AbilityTemplate abilityTemplate = GameData.GetAbilityTemplate(ability.TemplateId);
			if (abilityTemplate.InheritZones == ItemSlot.RangedWeapon || abilityTemplate.InheritZones == ItemSlot.MeleeWeapon)
			{
				var ownerEntity = BattleEntity.Find(ability.ProvidedBy, this);
				if (abilityTemplate.InheritZones == ItemSlot.RangedWeapon)
				{
					useZoneGenerator = ownerEntity?.RangedWeapon?.GetAttackZone();
				}
				else
				{
					useZoneGenerator = ownerEntity?.MeleeWeapon?.GetAttackZone();
				}
			}
			// No generator means no reachable cells, so an empty set is returned rather than an
			// exception.
			if (useZoneGenerator == null)
			{
				result = new HashSet<Point>();
			}
			else
			{
				// The zone is built around position with angle 0, unlike GetAbilityImpactPoints,
				// which turns the zone toward the target.
				var zone = useZoneGenerator.Invoke(position, 0f);
				zone.RemoveWhere(moveGraph.IsOutOfBounds);
				zone.RemoveWhere(moveGraph.IsLargeStaticObstacle);

				// Visibility is traced on the ability's use-zone layer, and the intersection
				// removes every cell not seen from position.
				var visibility = moveGraph.TraceVisibility(position, zone, ability.UseZoneLayer);
				zone.IntersectWith(visibility);

				result = zone;
			}
			return result;
		}

		/// <summary>
		/// Self abilities reach only the given cell. Any type other than Self, Targeted or Ground
		/// throws.
		/// </summary>
		public HashSet<Point> GetAbilityUsePointsFromPosition(Ability ability, Point position)
		{
			if (ability == null) throw new ArgumentNullException(nameof(ability));

			HashSet<Point> result = null;
			var abilityTemplate = GameData.GetAbilityTemplate(ability.TemplateId);
			switch (abilityTemplate.Type)
			{
				case AbilityType.Self:
					result = new HashSet<Point> { position };
					break;
				case AbilityType.Targeted:
				case AbilityType.Ground:
					result = GetAbilityPointsFromZone(ability, position);
					break;
				default:
					throw new InvalidOperationException($"Unknown {nameof(AbilityType)} value '{abilityTemplate.Type}'.");
			}
			return result;
		}

		/// <summary>
		/// Builds the impact zone around position with angle 0 but traces visibility on
		/// UseZoneLayer; a missing generator yields an empty set that still passes through the same
		/// filters.
		/// </summary>
		public HashSet<Point> GetAbilityUseImpactPoints(Ability ability, Point position)
		{
			if (ability == null) throw new ArgumentNullException(nameof(ability));
			var abilityTemplate = GameData.GetAbilityTemplate(ability.TemplateId);
			var moveGraph = this.Resolve<MoveGraph>();
			HashSet<Point> result = null;
			ZoneGenerator impactZoneGenerator = ability.GetImpactZone(GameData);
			var impactZone = impactZoneGenerator?.Invoke(position, 0f);
			if (impactZone == null)
			{
				impactZone = new HashSet<Point>();
			}

			var zone = impactZone;
			zone.RemoveWhere(moveGraph.IsOutOfBounds);
			zone.RemoveWhere(moveGraph.IsLargeStaticObstacle);

			var visibility = moveGraph.TraceVisibility(position, zone, ability.UseZoneLayer);
			zone.IntersectWith(visibility);

			result = zone;

			return result;
		}

		public HashSet<Point> GetAbilityImpactPoints(Ability ability, Point sourcePoint, Point targetPoint)
		{
			if (ability == null) throw new ArgumentNullException(nameof(ability));

			var delta = targetPoint - sourcePoint;
			var moveGraph = this.Resolve<MoveGraph>();
			ZoneGenerator impactZoneGenerator = ability.GetImpactZone(GameData);
			if (impactZoneGenerator == null) return new HashSet<Point>();

			// Atan2 takes X first, so the angle is measured from the Y axis: a delta of (0,3)
			// gives 0 and a delta of (3,0) gives π/2. A target on the source cell uses 0.
			var angle = sourcePoint == targetPoint ? 0 : (float)Math.Atan2(delta.X, delta.Y);

			var zone = impactZoneGenerator.Invoke(targetPoint, angle);
			zone.RemoveWhere(moveGraph.IsOutOfBounds);
			zone.RemoveWhere(moveGraph.IsLargeStaticObstacle);

			// Visibility is traced from the target point on ImpactZoneLayer, not from the source.
			var visibility = moveGraph.TraceVisibility(targetPoint, zone, ability.ImpactZoneLayer);
			zone.IntersectWith(visibility);

			return zone;
		}

		/// <summary>
		/// Collects every entity with a PositionComponent whose position lies in the caster's use
		/// points, then filters them with the template's CheckTarget.
		/// </summary>
		public ReadOnlyCollection<BattleEntity> GetAbilityTargets(BattleEntity playcard, Ability ability)
		{
			if (playcard == null) throw new ArgumentNullException(nameof(playcard));
			if (ability == null) throw new ArgumentNullException(nameof(ability));

			var abilityTemplate = GameData.GetAbilityTemplate(ability.TemplateId);
			var usePoints = GetAbilityUsePoints(ability, playcard);

			var entities = World.EntityManager.GetEntities(Aspect.All(typeof(PositionComponent)))
				.Where(e => usePoints.Contains(e.GetComponent<PositionComponent>()));

			var result = entities.Select(t => new BattleEntity(t)).ToList();
			// With neither a TargetSelector nor a BaseAbility, every positioned entity on a
			// reachable cell is returned unfiltered.
			if (abilityTemplate.TargetSelector == null && abilityTemplate.BaseAbility == null) return result.AsReadOnly();

			var context = new AbilityContext(ability, abilityTemplate, playcard);
			result.RemoveAll(target => !abilityTemplate.CheckTarget(context, target));

			return result.AsReadOnly();
		}

		/// <summary>
		/// Differs from GetAbilityTargets only in its cells, which come from the impact zone around
		/// the caster's own position.
		/// </summary>
		public ReadOnlyCollection<BattleEntity> GetAbilityImpactTargets(BattleEntity playcard, Ability ability)
		{
			if (playcard == null) throw new ArgumentNullException(nameof(playcard));
			if (ability == null) throw new ArgumentNullException(nameof(ability));

			var abilityTemplate = GameData.GetAbilityTemplate(ability.TemplateId);
			var usePoints = GetAbilityUseImpactPoints(ability, playcard.Position);

			var entities = World.EntityManager.GetEntities(Aspect.All(typeof(PositionComponent)))
				.Where(e => usePoints.Contains(e.GetComponent<PositionComponent>()));

			var result = entities.Select(t => new BattleEntity(t)).ToList();
			if (abilityTemplate.TargetSelector == null && abilityTemplate.BaseAbility == null) return result.AsReadOnly();

			var context = new AbilityContext(ability, abilityTemplate, playcard);
			result.RemoveAll(target => !abilityTemplate.CheckTarget(context, target));

			return result.AsReadOnly();
		}

		public IEnumerable<BattleEntity> List()
		{
			// The Where and Select are deferred, so they run on each enumeration and create new
			// BattleEntity wrappers every time.
			var result = World.GroupManager.GetEntities(PLAYCARD_GROUP)
				.Where(entity => !entity.IsDeleted)
				.Select(BattleEntity.Create);

			return result;
		}

		/// <summary>
		/// Predicates are chained, so an entity must pass all of them; no predicates returns the
		/// whole list.
		/// </summary>
		public IEnumerable<BattleEntity> List(params Func<BattleEntity, bool>[] predicates)
		{
			var result = List();
			foreach (var predicate in predicates) result = result.Where(predicate);
			return result;
		}

		public IEnumerable<BattleEntity> List(TeamId team)
		{
			// A playcard with no team yields a null id, which never equals team, so it is
			// excluded.
			var result = List().Where(p => p.Team?.Id == team);
			return result;
		}

		/// <summary>
		/// Playcards, stuff and premium cars draw from one shared id space. For example, a highest
		/// playcard id of 4 and a highest stuff id of 7 give 8; with no such entities the result is
		/// 1.
		/// </summary>
		public int GetNextId()
		{
			var id = 0;
			var playcards = World.EntityManager.GetEntities(Aspect.One(typeof(PlaycardComponent), typeof(StuffComponent), typeof(PremiumCarComponent)));
			foreach (var playcard in playcards)
			{
				var playcardComponent = GetMappedComponent<PlaycardComponent>(playcard);
				if (playcardComponent != null) id = Math.Max(id, playcardComponent.Id);

				var stuffComponent = GetMappedComponent<StuffComponent>(playcard);
				if (stuffComponent != null) id = Math.Max(id, stuffComponent.Id);

				var premiumCarComponent = GetMappedComponent<PremiumCarComponent>(playcard);
				if (premiumCarComponent != null) id = Math.Max(id, premiumCarComponent.Id);
			}

			return id + 1;
		}

		/// <summary>
		/// Weapons have their own id space, taken as the largest melee or ranged weapon id plus
		/// one.
		/// </summary>
		public int GetWeaponNextId()
		{
			var id = 0;
			var weaponPlaycards = World.EntityManager.GetEntities(Aspect.One(typeof(MeleeWeaponComponent), typeof(RangedWeaponComponent)));
			foreach (var playcard in weaponPlaycards)
			{
				var meleeWeaponComponent = GetMappedComponent<MeleeWeaponComponent>(playcard);
				if (meleeWeaponComponent != null) id = Math.Max(id, meleeWeaponComponent.Id);

				var rangedWeaponComponent = GetMappedComponent<RangedWeaponComponent>(playcard);
				if (rangedWeaponComponent != null) id = Math.Max(id, rangedWeaponComponent.Id);
			}

			return id + 1;
		}

		/// <summary>
		/// Has the Comparison signature, so it can be passed to List.Sort to order entities by
		/// ascending Id.
		/// </summary>
		public int CompareById(BattleEntity playcardEntity1, BattleEntity playcardEntity2)
		{
			var id1 = playcardEntity1.Id;
			var id2 = playcardEntity2.Id;
			return id1.CompareTo(id2);
		}

		/// <summary>
		/// Traces a line from the caster through the target, extended to roughly ten cells, and
		/// trims it to the cells inside the ability's use zone. attackerPosition receives the first
		/// line cell past any small static obstacles adjacent to the caster.
		/// </summary>
		public List<Point> GetAttackLine(Ability ability, BattleEntity caster, Point targetPosition, out Point attackerPosition)
		{
			if (ability == null) throw new ArgumentNullException(nameof(ability));

			var casterPosition = caster.Position;
			var moveGraph = this.Resolve<MoveGraph>();

			var realDelta = targetPosition - casterPosition;

			var attackZone = GetAbilityUsePointsFromPosition(ability, casterPosition);

			// The delta is scaled by ceil(10 / magnitude). For example, a delta of (3,4) has
			// magnitude 5 and becomes (6,8); a delta longer than 10 is used as is.
			var line = moveGraph.GetLine(casterPosition, casterPosition + realDelta * (int)Math.Ceiling(10 / realDelta.GetMagnitude()));
			// The first line point is the caster's own cell.
			if (line.Count > 0) line.RemoveAt(0); // delete self
			while (line.Count > 0 && moveGraph.GetState(line[0]) == CellState.SmallStaticObstacle) line.RemoveAt(0); // skip beginning cover state
			// Falls back to the caster's cell when the whole line was consumed by leading
			// obstacles.
			if (line.Count > 0)
				attackerPosition = line[0];
			else
				attackerPosition = casterPosition;

			while (line.Count > 0 && !attackZone.Contains(line[0])) line.RemoveAt(0); // remove skipped
			while (line.Count > 0 && !attackZone.Contains(line[line.Count - 1])) line.RemoveAt(line.Count - 1);
			// Only the ends are trimmed, so interior cells outside the zone stay. When no cell
			// lies in the zone, the target cell alone is returned.
			if (line.Count == 0) line.Add(targetPosition);

			return line;
		}

		#endregion
	}
}
