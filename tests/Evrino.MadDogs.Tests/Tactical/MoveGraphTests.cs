/*
 * Xunit tests for MoveGraph on non-square grids, built directly from cells indexed [x][y] and
 * through a started battle on the Alley map. They check that width and height follow the outer and
 * inner array lengths, that routing and spawn search reach cells at the far end of a tall grid,
 * and that a move updates the grid's cells.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;
using Xunit;

namespace Evrino.MadDogs.Tests.Tactical
{
	public class MoveGraphTests
	{
		/// <summary>
		/// A 3 wide, 7 tall grid held as cells[x][y], as the mission builds it, with a wall across
		/// row 3 that leaves only (2, 3) open.
		/// </summary>
		private static MoveGraph TallGraph()
		{
			// New CellState arrays start at the enum's default value, which the route test expects
			// to be clear.
			var cells = Enumerable.Range(0, 3).Select(x => new CellState[7]).ToArray();
			cells[0][3] = CellState.LargeStaticObstacle;
			cells[1][3] = CellState.LargeStaticObstacle;
			return new MoveGraph(cells);
		}

		[Fact]
		public void NonSquareGrid_RoutesThroughTheOnlyGap()
		{
			var graph = TallGraph();

			var route = graph.GetMovementRoute(new Point(0, 0), new Point(0, 6));

			Assert.Equal((3, 7), (graph.Width, graph.Height));
			Assert.Equal(CellState.LargeStaticObstacle, graph.GetState(new Point(1, 3)));
			Assert.Equal(new Point(0, 0), route.First());
			Assert.Equal(new Point(0, 6), route.Last());
			Assert.Contains(new Point(2, 3), route);
			Assert.All(route, p => Assert.True(graph.IsClear(p)));
			// Seven points, start and end included, make six steps: three to (2, 3) and three more
			// to (0, 6). Each leg spans two columns and three rows, so six steps is possible only
			// with diagonal moves.
			Assert.Equal(7, route.Count);
			// A route that ends on a wall cell is null.
			Assert.Null(graph.GetMovementRoute(new Point(0, 0), new Point(1, 3)));
		}

		[Fact]
		public void NonSquareGrid_FindsASpawnCellAtTheFarEndOfATallGrid()
		{
			// 2 wide, 12 tall, everything blocked but (1, 11).
			var cells = Enumerable.Range(0, 2).Select(x => Enumerable.Repeat(CellState.LargeStaticObstacle, 12).ToArray()).ToArray();
			cells[1][11] = CellState.Clear;

			// The only clear cell lies eleven rows and one column from the search start at (0, 0).
			Assert.Equal(new Point(1, 11), new MoveGraph(cells).FindSpawnLocation(new Point(0, 0), Point.Zero));
		}

		[Fact]
		public void NonSquareMap_MovesAUnitOnTheCellsOfTheMap()
		{
			var battle = Battle.CreateStarted("Alley");
			var bob = battle.Tactical.Playcards.List((TeamId)1).First();
			var start = bob.Position.ToPoint();
			// The target is two rows below the unit's starting cell.
			var target = new Point(start.X, start.Y + 2);

			battle.Ok(battle.Run(new MoveCommand { StuffOrPlaycardId = bob.Id, Position = target }));

			Assert.Equal(target, bob.Position.ToPoint());
			Assert.Equal(CellState.Clear, battle.Graph.GetState(start));
			// The grid's cells are read directly with [x][y] indexing, and the moved unit's cell
			// now holds SmallDynamicObstacle.
			Assert.Equal(CellState.SmallDynamicObstacle, battle.Tactical.Grid.GetGrid().Cells[target.X][target.Y]);
		}
	}
}
