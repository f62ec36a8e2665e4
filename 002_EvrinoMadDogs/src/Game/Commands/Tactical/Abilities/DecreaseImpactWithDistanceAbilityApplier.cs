/*
 * After a successful roll the caster gets its Self effects, then each impact target gets each
 * Impact effect, worked out for that victim and scaled by its distance factor.
 */
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The Impact effects weaken with the distance from the target cell: a unit d cells away gets 1 / (1 + d) of their value.
	/// </summary>
	public class DecreaseImpactWithDistanceAbilityApplier : GroundAbilityApplier
	{
		public DecreaseImpactWithDistanceAbilityApplier(AbilityContext abilityContext, Point targetPosition)
			: base(abilityContext, targetPosition)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!RollForSuccess(context))
				return false;

			ApplySelfEffects(context);
			foreach (var victim in GetImpactTargets(abilityContext, targetPosition, context))
			{
				// Example: distance 0 gives factor 1, distance 1 gives 0.5 and distance 3 gives
				// 0.25; how d is measured follows Point.Distance.
				var factor = 1f / (1f + Point.Distance(victim.Position, targetPosition));
				foreach (var effectTemplate in AbilityTemplate.AllEffects)
				{
					if (effectTemplate.Subject != EffectSubject.Impact)
						continue;

					float value;
					// The value is worked out for each victim, so it may differ between units; a
					// failed one is logged and skipped while the victim's other effects still
					// apply.
					if (!effectTemplate.Value.TryInvoke(new EffectContext(Source, victim, abilityContext), out value, context.Log))
					{
						context.Log.Error($"Failed to apply ability's '{Ability.TemplateId}' effect '{effectTemplate.Id}' to entity with id '{victim.Id}'.");
						continue;
					}

					TacticalCommand.Effects.AddEffect(victim, effectTemplate, value * factor, Ability, context);
				}
			}
			return true;
		}
	}
}
