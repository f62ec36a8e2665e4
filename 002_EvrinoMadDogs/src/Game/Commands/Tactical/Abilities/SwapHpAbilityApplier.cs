/*
 * Exchanges hit points between the caster and the target by adding each the other's difference.
 * This runs after the base targeted effects, and fails when either unit lacks health or is dead.
 */
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster and the target exchange their hit points, each capped by its own maximum.
	/// </summary>
	public class SwapHpAbilityApplier : TargetedAbilityApplier
	{
		public SwapHpAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			if (Source.Health == null || target.Health == null || Source.IsDead || target.IsDead)
				return false;

			// Both values are read before either change; e.g. caster 30, target 80 gives the
			// caster +50 and the target -50.
			var sourceHitPoints = Source.Health.HitPoints;
			var targetHitPoints = target.Health.HitPoints;
			TacticalCommand.Effects.ModifyAttribute(Source, EffectAttribute.HitPoints, targetHitPoints - sourceHitPoints, Ability, context);
			TacticalCommand.Effects.ModifyAttribute(target, EffectAttribute.HitPoints, sourceHitPoints - targetHitPoints, Ability, context);
			return true;
		}
	}
}
