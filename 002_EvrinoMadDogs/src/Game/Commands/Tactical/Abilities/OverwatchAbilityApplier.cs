using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Puts the caster on overwatch: the first enemy that moves into its weapon's zone is attacked
	/// with the weapon's attack ability.
	/// </summary>
	public class OverwatchAbilityApplier : SelfAbilityApplier
	{
		public OverwatchAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			return StartOverwatch(context);
		}

		protected bool StartOverwatch(ExecutionContext context)
		{
			var attackAbility = TargetedAbilityApplier.GetWeaponAttackAbility(Source, context);
			if (attackAbility == null)
				return false;

			TacticalCommand.Common.StartOverwatch(Ability, Source, attackAbility.TemplateId, context);
			return true;
		}
	}
}
