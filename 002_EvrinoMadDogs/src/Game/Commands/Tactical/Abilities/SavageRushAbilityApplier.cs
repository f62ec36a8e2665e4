using System;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster runs up to the target, then attacks it.
	/// </summary>
	public class SavageRushAbilityApplier : AttackAbilityApplier
	{
		public SavageRushAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			var from = Source.Position.ToPoint();
			var to = target.Position.ToPoint();
			if (Math.Abs(from.X - to.X) > 1 || Math.Abs(from.Y - to.Y) > 1)
			{
				var cell = FindClearCellNextTo(to, from, context);
				var path = cell == null ? null : context.Resolve<MoveGraph>().GetMovementRoute(from, cell.Value);
				if (path == null || path.Count == 0)
					return false;

				TacticalCommand.Common.Walk(Source, Ability, path, context);
				// An overwatch on the way may have killed or stopped the caster.
				if (Source.IsDead || Source.Position.ToPoint() != cell.Value)
					return false;
			}
			return base.Apply(context);
		}
	}
}
