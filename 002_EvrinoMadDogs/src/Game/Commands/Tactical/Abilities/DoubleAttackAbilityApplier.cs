/*
 * Sets AttacksCount to 2; all other attack behaviour comes unchanged from AttackAbilityApplier.
 */
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The target is attacked twice.
	/// </summary>
	public class DoubleAttackAbilityApplier : AttackAbilityApplier
	{
		public DoubleAttackAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override int AttacksCount
		{
			get { return 2; }
		}
	}
}
