/*
 * After the base targeted apply succeeds, every ability of the target that is still cooling down
 * is set to zero, except this template, and an event is raised for each.
 */
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Every other ability of the target comes off cooldown.
	/// </summary>
	public class RefreshCooldownAbilityApplier : TargetedAbilityApplier
	{
		public RefreshCooldownAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			foreach (var ability in target.Abilities)
			{
				// Skipping this template keeps the refresh from clearing its own cooldown when the
				// caster targets itself.
				if (ability.Cooldown <= 0 || ability.TemplateId == Ability.TemplateId)
					continue;

				ability.Cooldown = 0;
				context.Events.Add(new AbilityIsOnCooldownEvent(ability, ability.TemplateId, ability.Cooldown));
			}
			return true;
		}
	}
}
