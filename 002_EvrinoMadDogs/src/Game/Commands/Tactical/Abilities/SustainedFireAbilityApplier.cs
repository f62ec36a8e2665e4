using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The target takes a burst of three shots.
	/// </summary>
	public class SustainedFireAbilityApplier : AttackAbilityApplier
	{
		public SustainedFireAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override int AttacksCount
		{
			get { return 3; }
		}
	}
}
