using System;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Tactical
{
	/// <summary>
	/// Gives the battle grid and mission, both held by the entity tagged GRID, and the cells where
	/// teams enter the map. Odd teams enter at the top row (y = 0), even teams at the bottom row,
	/// the Neutral team in the middle of the map.
	/// </summary>
	public class GridHelper : HelperBase
	{
		#region Constructors and Destructors

		public GridHelper(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		#endregion

		#region Public Methods

		public GridComponent GetGrid()
		{
			return GetMappedComponent<GridComponent>(GetGridEntity());
		}

		public MissionComponent GetMission()
		{
			return GetMappedComponent<MissionComponent>(GetGridEntity());
		}

		/// <summary>
		/// The first clear cell along the team's edge row, from its left end for the top row and
		/// from its right end for the bottom row; the nearest clear cell when the row is full.
		/// </summary>
		public Point GetSpawnPoint(TeamId team)
		{
			var moveGraph = GetGrid().GetMoveGraph();
			if (team == TeamId.Neutral)
				return moveGraph.FindSpawnLocation(new Point(moveGraph.Width / 2, moveGraph.Height / 2), Point.Zero);

			if (IsTopTeam(team))
				return moveGraph.FindSpawnLocation(new Point(0, 0), new Point(1, 0));
			return moveGraph.FindSpawnLocation(new Point(moveGraph.Width - 1, moveGraph.Height - 1), new Point(-1, 0));
		}

		/// <summary>
		/// The clear cell nearest to the middle of the row next to the team's edge row.
		/// </summary>
		public Point GetStartingPoint(TeamId team)
		{
			var moveGraph = GetGrid().GetMoveGraph();
			var y = team == TeamId.Neutral ? moveGraph.Height / 2 : IsTopTeam(team) ? 1 : moveGraph.Height - 2;
			return moveGraph.FindSpawnLocation(new Point(moveGraph.Width / 2, y), Point.Zero);
		}

		#endregion

		#region Methods

		private static bool IsTopTeam(TeamId team)
		{
			return (int)team % 2 == 1;
		}

		private Entity GetGridEntity()
		{
			var entity = World.TagManager.GetEntity(EntityWorldUtils.Tags.GRID);
			if (entity == null) throw new InvalidOperationException("Unable to find the battle grid. The battle is not initialized.");
			return entity;
		}

		#endregion
	}
}
