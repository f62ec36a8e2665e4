/*
 * Fills an attack's target list with each living, visible hostile standing in the ability's use
 * zone around the caster, in id order.
 */
using System.Collections.Generic;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster attacks every hostile unit in its zone.
	/// </summary>
	public class RoundKickAbilityApplier : AttackAbilityApplier
	{
		public RoundKickAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext, abilityContext.Source)
		{
		}

		protected override void FillAbilityTargets(ExecutionContext context, List<BattleEntity> abilityTargets)
		{
			// The base target is the caster itself, so the victims come from the shared zone query
			// instead.
			abilityTargets.AddRange(SelfAbilityApplier.GetHostilesInUseZone(abilityContext, context));
		}
	}
}
