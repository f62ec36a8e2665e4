using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Случайное обездвиживание: one random unit the ability may target gets its effects.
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
