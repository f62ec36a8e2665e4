/*
 * Picks attack targets for an item ability from the cells of its zone around the user, then
 * attacks at most four of them. It reports success when at least one attack was made. Targets are
 * live entities on those cells that also pass the template's target check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Реализует способности типа "Предмет: система C-400". Атакует до четырёх живых целей в зоне способности вокруг пользователя.
	/// </summary>
	public class C400AbilityApplier : AttackAbilityApplier
	{
		public C400AbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override void FillAbilityTargets(ExecutionContext context, List<BattleEntity> abilityTargets)
		{
			var helper = context.Resolve<PlaycardsHelper>();
			var usePoints = helper.GetAbilityPointsFromZone(Ability, Source.Position);
			AbilityContext ac = new AbilityContext(Ability, AbilityTemplate, Source);
			var targetList = helper.List()
				.Where(t => usePoints.Contains(t.Position))
				.Where(t => !t.IsDead)
				.Where(t => AbilityTemplate.CheckTarget(ac, t))
				.ToList();
			abilityTargets.AddRange(targetList);
		}

		protected override bool Apply(ExecutionContext context)
		{
			var result = 0;
			// The loop is capped at four. With six targets only targets[0] to targets[3] are
			// attacked; with none, result stays 0 and false is returned.
			for (int i = 0, count = Math.Min(targets.Count, 4); i < count; i++)
			{
				AttackTarget(context, targets[i]);
				result++;
			}
			return result > 0;
		}
	}
}
