using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// One chamber of six is loaded; if it comes up the target dies.
	/// </summary>
	public class RussianRouletteAbilityApplier : TargetedAbilityApplier
	{
		private const int Chambers = 6;

		public RussianRouletteAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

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
