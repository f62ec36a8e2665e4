using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every lasting effect on the caster loses one unit of duration; the ones that run out end now.
	/// </summary>
	public class DecreaseEffectDurationAbilityApplier : SelfAbilityApplier
	{
		public DecreaseEffectDurationAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (Source.Effects == null || !base.Apply(context))
				return false;

			foreach (var effect in Source.Effects.Active)
				if (effect.Duration > 0)
					effect.Duration--;

			TacticalCommand.Effects.ApplyPendingEffects(Source, context);
			return true;
		}
	}
}
