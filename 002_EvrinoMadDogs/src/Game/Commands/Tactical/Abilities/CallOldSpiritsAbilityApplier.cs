using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every hostile unit on the field gets the ability's Target effects.
	/// </summary>
	public class CallOldSpiritsAbilityApplier : SelfAbilityApplier
	{
		public CallOldSpiritsAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			ApplyEffectsOnTargets(GetPlaycards(true, context), context);
			return true;
		}
	}
}
