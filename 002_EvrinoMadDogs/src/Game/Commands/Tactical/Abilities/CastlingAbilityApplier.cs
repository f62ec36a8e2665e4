/*
 * A swap that checks its target before the base swap runs, so it only goes ahead with a
 * non-hostile unit.
 */
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster exchanges cells with an ally only.
	/// </summary>
	public class CastlingAbilityApplier : SwapAbilityApplier
	{
		public CastlingAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			// A null or hostile target fails before base.Apply is reached, so no swap is
			// attempted.
			if (target == null || Source.IsHostileTowards(target))
				return false;

			return base.Apply(context);
		}
	}
}
