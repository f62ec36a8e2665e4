using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The hit point damage the caster has just taken is dealt back to its source.
	/// </summary>
	public class ReflectDamageTargetPassiveAbilityApplier : TargetedAbilityApplier
	{
		public ReflectDamageTargetPassiveAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var damage = abilityContext.Event?.Value ?? 0f;
			if (damage <= 0f || target.IsDead || !base.Apply(context))
				return false;

			DealDamage(target, damage, EffectAttribute.HitPointsPassingArmorPoints, Ability, context);
			return true;
		}
	}
}
