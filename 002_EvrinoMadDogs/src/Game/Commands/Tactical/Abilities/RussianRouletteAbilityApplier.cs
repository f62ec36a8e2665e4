using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Русская рулетка: one chamber of six is loaded; if it comes up the target dies.
	/// </summary>
	public class RussianRouletteAbilityApplier : TargetedAbilityApplier
	{
		public RussianRouletteAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		private const int Chambers = 6;

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			if (context.Random.Next(Chambers) != 0)
				return false;

			TacticalCommand.Common.Kill(target, Ability, context);
			return true;
		}
	}
}
