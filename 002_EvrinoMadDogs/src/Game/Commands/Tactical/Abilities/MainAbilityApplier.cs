using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every ally of the caster on the field, the caster included, gets the ability's Target effects.
	/// </summary>
	public class MainAbilityApplier : SelfAbilityApplier
	{
		public MainAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			ApplyEffectsOnTargets(GetPlaycards(false, context), context);
			return true;
		}
	}
}
