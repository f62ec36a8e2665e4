using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// Реализует способность типа "Карт-бланш". Игровая карта-цель может ещё раз переместиться в этом ходу.
	/// </summary>
	public class CarteBlancheAbilityApplier : TargetedAbilityApplier
	{
		public CarteBlancheAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			// A failed roll ends the use before anything changes.
			if (!RollForSuccess(context))
				return false;

			// Only a playcard that can move can get a second move.
			if (target == null || !target.IsPlaycard || target.Movement == null)
				return false;

			// Clearing this flag lets the target move again this turn.
			target.Movement.MadeMoveInThisTurn = false;
			return base.Apply(context);
		}
	}
}
