/*
 * Exchanges the cells of the caster and the target once the targeted roll and effects succeed. The
 * grid states of both cells are swapped and the move graph is rebuilt. Both positions are then
 * rewritten, and one teleport move event is raised for each unit.
 */
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Abilities
{
	/// <summary>
	/// The caster and the target exchange their cells.
	/// </summary>
	public class SwapAbilityApplier : TargetedAbilityApplier
	{
		public SwapAbilityApplier(AbilityContext abilityContext, BattleEntity target)
			: base(abilityContext, target)
		{
		}

		protected override bool Apply(ExecutionContext context)
		{
			if (!base.Apply(context))
				return false;

			var sourcePosition = Source.Position.ToPoint();
			var targetPoint = target.Position.ToPoint();
			// Stops if either unit is dead or both share a cell; by then the base effects have
			// already been applied.
			if (Source.IsDead || target.IsDead || sourcePosition == targetPoint)
				return false;

			// Both cells keep their grid states: each unit takes the other's.
			var moveGraph = context.Resolve<MoveGraph>();
			// Read before the first SetState overwrites it.
			var sourceCellState = moveGraph.GetState(sourcePosition);
			moveGraph.SetState(sourcePosition, moveGraph.GetState(targetPoint));
			moveGraph.SetState(targetPoint, sourceCellState);
			moveGraph.Rebuild();

			// Point is a value type, so both earlier points are copies and rewriting Source first
			// leaves target's new cell intact.
			Source.Position.X = targetPoint.X;
			Source.Position.Y = targetPoint.Y;
			target.Position.X = sourcePosition.X;
			target.Position.Y = sourcePosition.Y;

			// Each event carries its start, its end and a two-point path made of those same cells.
			context.Events.Add(new EntityHasMovedEvent(Source.Identity, Ability, sourcePosition, targetPoint, new[] { sourcePosition, targetPoint }, MovementType.Teleport));
			context.Events.Add(new EntityHasMovedEvent(target.Identity, Ability, targetPoint, sourcePosition, new[] { targetPoint, sourcePosition }, MovementType.Teleport));
			return true;
		}
	}
}
