using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The target may attack again this turn, its weapon attack comes off cooldown.
	/// </summary>
	public class UnlimitedAttackAbilityApplier : TargetedAbilityApplier
	{
		public UnlimitedAttackAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			var attack = GetWeaponAttackAbility(target, context);
			if (attack == null)
				return false;

			attack.Cooldown = 0;
			return true;
		}
	}
}
