/*
 * Builds the attack's target list from the impact zone around the target cell, so one use can
 * strike several units at once.
 */
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every hostile unit in the impact zone around the target is attacked.
	/// </summary>
	public class BarrageAbilityApplier : AttackAbilityApplier
	{
		public BarrageAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void FillAbilityTargets(ExecutionContext context, List<BattleEntity> abilityTargets)
		{
			// GetImpactTargets already drops hidden and dead units and sorts by position, so
			// hostiles join in position order; an ability without an impact zone adds nobody.
			abilityTargets.AddRange(GroundAbilityApplier.GetImpactTargets(abilityContext, targetPosition, context)
				.Where(t => Source.IsHostileTowards(t) && AbilityTemplate.CheckTarget(abilityContext, t, context.Log)));
		}
	}
}
