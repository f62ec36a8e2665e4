/*
 * Cheat command that moves an existing entity to a clear cell by the requested movement type,
 * acting in the name of the world. Walking follows a route from the move graph and teleporting
 * jumps straight there. Pushing and pulling follow the straight line between the two positions.
 */
using System;

using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical.Cheats
{
	public sealed class ForceMoveCommand : CheatCommand
	{
		//-----Parameters-----
		//Using stuff or playcard ID.
		public Int32 StuffOrPlaycardId { get; set; }
		//New position for given entity.
		public Point NewPosition { get; set; }
		//Movement type.
		public MovementType MovementType { get; set; }
		//-----Parameters-----

		public override RequirementsBlock GetCondition()
		{
			RequirementsBlock conditions = new RequirementsBlock();
			conditions.Add(Check.EntityIsExists, StuffOrPlaycardId, OnCheckFailure.Continue);
			conditions.Add(Check.GridCellState, NewPosition, CellState.Clear, OnCheckFailure.Continue);

			return conditions;
		}

		protected override void Commit(ExecutionContext context)
		{
			BattleEntity stuffOrPlaycard = BattleEntity.Find(StuffOrPlaycardId, context);
			MoveGraph moveGraph = context.Resolve<MoveGraph>();
			switch (MovementType)
			{
				case MovementType.Walk:
				{
					// A null route means no path was found, and the entity is then teleported
					// instead. A Walk request can therefore still move it.
					var route = moveGraph.GetMovementRoute(stuffOrPlaycard.Position, NewPosition);
					if (route != null)
						Common.Walk(stuffOrPlaycard, Identity.World, route, context);
					else
						Common.Teleport(stuffOrPlaycard, Identity.World, NewPosition, context);
					break;
				}
				case MovementType.Teleport:
					Common.Teleport(stuffOrPlaycard, Identity.World, NewPosition, context);
					break;
				case MovementType.Push:
					Common.Push(stuffOrPlaycard, Identity.World, moveGraph.GetLine(stuffOrPlaycard.Position, NewPosition), context);
					break;
				case MovementType.Pull:
					Common.Pull(stuffOrPlaycard, Identity.World, moveGraph.GetLine(stuffOrPlaycard.Position, NewPosition), context);
					break;
				default:
					// Any value other than the four handled types throws and names the
					// MovementType parameter.
					throw new ArgumentOutOfRangeException("MovementType");
			}
		}

		public override String ToString()
		{
			return String.Format("{0}, Playcard Id: {1}, New Position: {2}, Movement Type: {3}.",
				RemoveCommandSuffix(GetType().Name),
				StuffOrPlaycardId,
				NewPosition,
				MovementType);
		}
	}
}
