using System;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The ally gets the damage bonus and the caster jumps to the clear cell next to it.
	/// </summary>
	public class MoveToAllyDamageUpAbilityApplier : TargetedAbilityApplier
	{
		public MoveToAllyDamageUpAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			var from = Source.Position.ToPoint();
			var to = target.Position.ToPoint();
			if (Math.Abs(from.X - to.X) <= 1 && Math.Abs(from.Y - to.Y) <= 1)
				return true;

			var cell = FindClearCellNextTo(to, from, context);
			if (cell != null)
				TacticalCommand.Common.Teleport(Source, Ability, cell.Value, context);
			return true;
		}
	}
}
