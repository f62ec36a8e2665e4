/*
 * Moves a playcard or stuff entity to a target cell during its team's turn. GetCondition requires
 * a started game, a living entity of the team to move, and no move yet this turn. It rejects the
 * stunned, rooted, taunted and hidden effects and needs a clear, reachable cell plus action
 * points. Commit follows a fixed order: find the route, charge action points, stop overwatch,
 * move, record distance, then trigger the move event.
 */
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Tactical
{
    public class MoveCommand : TacticalCommand
    {
        public int StuffOrPlaycardId { get; set; } = 0;

        public Point Position { get; set; } = new Point();

        public override RequirementsBlock GetCondition()
        {
            var builder = new RequirementsBlock();

            builder.Add(TacticalCommand.Check.GameIsStarted);
            builder.Add(TacticalCommand.Check.EntityIsExists, this.StuffOrPlaycardId, OnCheckFailure.Stop);
            builder.Add(TacticalCommand.Check.EntityTeamHasTurn, this.StuffOrPlaycardId);
            builder.Add(TacticalCommand.Check.EntityIsNotDead, this.StuffOrPlaycardId);
            builder.Add(TacticalCommand.Check.EntityNotMovedInTurn, this.StuffOrPlaycardId);
            builder.Add(TacticalCommand.Check.EntityHasNoStatusEffect, this.StuffOrPlaycardId, EffectStatus.Stunned | EffectStatus.Rooted | EffectStatus.Taunted | EffectStatus.Hidden);
            builder.Add(TacticalCommand.Check.GridCellState, this.Position, CellState.Clear);
            builder.Add(TacticalCommand.Check.EntityHasActionPoints, this.StuffOrPlaycardId, OnCheckFailure.Stop);
            builder.Add(TacticalCommand.Check.EntityCanMoveIntoCell, this.StuffOrPlaycardId, this.Position);

            return builder;
        }

        protected override void Commit(ExecutionContext context)
        {
            var grid = context.GameWorld.Tactical.Grid.GetGrid();
            var playcard = BattleEntity.Find(this.StuffOrPlaycardId, context);
            var path = grid.GetMoveGraph()
                .GetMovementRoute((Point)playcard.Position, this.Position);
            // The cost is the step count divided by speed, rounded up. Five steps at speed 2 cost
            // 3 points. Speed is floored at 0.1, so a speed of 0 costs about 10 points per step
            // instead of dividing by zero.
            var steps = path.Count - 1;
            var movePenalty = (int)System.Math.Ceiling((double)(steps / System.Math.Max(0.1f, playcard.Movement.Speed)));

            // Overwatch is stopped and action points are deducted before the move itself runs.
            TacticalCommand.Common.StopOverwatch(playcard, null, context);
            TacticalCommand.Teams.ModifyActionPoints(playcard.Team.Id, -movePenalty, context, playcard.Identity, null);
            TacticalCommand.Common.Move(playcard, Identity.World, path, true, MovementType.Walk, context);
            playcard.Movement?.AddTurnDistance(steps);
            // The move event carries DistanceTraveled as read after this move's steps have been
            // added to the turn distance.
            TacticalCommand.Common.Trigger(playcard, EntityEvents.NewMoveEvent(playcard.Movement.DistanceTraveled), context);
        }

        public override string ToString()
        {
            return $"{RemoveCommandSuffix(this.GetType().Name)}, Playcard Id: {this.StuffOrPlaycardId}, Position: {this.Position}.";
        }
    }
}
