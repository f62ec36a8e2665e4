using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// One random unit the ability may target gets its effects.
	/// </summary>
	public class RandomImmobilityAbilityApplier : NRandomTargetAbilityApplier
	{
		public RandomImmobilityAbilityApplier(AbilityContext abilityContext)
			: base(abilityContext)
		{
		}

		protected override int TargetsCount
		{
			get { return 1; }
		}
	}
}
