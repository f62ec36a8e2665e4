using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Applies an ability the caster uses on itself: after a successful roll the caster gets the Self
	/// effects and the impact zone around it the Impact effects.
	/// </summary>
	public class SelfAbilityApplier : AbilityApplier
	{
		public SelfAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext, abilityContext.Source, abilityContext.Source.Position.ToPoint())
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!RollForSuccess(context))
				return false;

			ApplySelfEffects(context);
			ApplyImpactEffects(null, Ability, context);
			return true;
		}

		/// <summary>
		/// The living, visible playcards hostile to the caster, or of its own team (the caster
		/// included), in id order.
		/// </summary>
		protected List<BattleEntity> GetPlaycards(bool hostile, ExecutionContext context)
		{
			var playcards = context.Resolve<PlaycardsHelper>().List()
				.Where(p => !p.IsDead && !p.IsHidden && Source.IsHostileTowards(p) == hostile)
				.ToList();
			playcards.Sort(BattleEntity.OrderById);
			return playcards;
		}

		/// <summary>
		/// The living, visible playcards hostile to the caster that stand in the ability's use zone
		/// around the caster, in id order.
		/// </summary>
		internal static List<BattleEntity> GetHostilesInUseZone(AbilityContext abilityContext, ExecutionContext context)
		{
			var playcardsHelper = context.Resolve<PlaycardsHelper>();
			var source = abilityContext.Source;
			var usePoints = playcardsHelper.GetAbilityPointsFromZone(abilityContext.Ability, source.Position);
			var hostiles = playcardsHelper.List()
				.Where(p => usePoints.Contains(p.Position) && !p.IsDead && !p.IsHidden && source.IsHostileTowards(p))
				.ToList();
			hostiles.Sort(BattleEntity.OrderById);
			return hostiles;
		}

		/// <summary>
		/// Gives the ability's Target effects to each of <paramref name="targets"/>.
		/// </summary>
		protected void ApplyEffectsOnTargets(IEnumerable<BattleEntity> targets, ExecutionContext context)
		{
			foreach (var t in targets)
				ApplyEffectsOnTarget(abilityContext, t, AbilityTemplate.AllEffects, Ability, context);
		}

		/// <summary>
		/// The clear cell of the use zone farthest from the nearest living enemy, or null when the zone
		/// has no clear cell.
		/// </summary>
		protected Point? FindRetreatPoint(ExecutionContext context)
		{
			var moveGraph = context.Resolve<MoveGraph>();
			var playcardsHelper = context.Resolve<PlaycardsHelper>();
			var enemies = GetPlaycards(true, context).Select(p => p.Position.ToPoint()).ToList();

			Point? best = null;
			var bestDistance = float.MinValue;
			// Points are visited in order so that ties always resolve to the same cell.
			foreach (var point in playcardsHelper.GetAbilityPointsFromZone(Ability, Source.Position).OrderBy(p => p))
			{
				if (!moveGraph.IsClear(point))
					continue;
				var distance = enemies.Count == 0 ? 0f : enemies.Min(e => Point.Distance(e, point));
				if (distance > bestDistance)
				{
					best = point;
					bestDistance = distance;
				}
			}
			return best;
		}
	}
}
