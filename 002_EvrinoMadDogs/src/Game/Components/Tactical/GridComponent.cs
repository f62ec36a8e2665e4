/*
 * A grid of cell states. A move graph is built from the cells on first request and kept out of
 * serialization.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class GridComponent : IComponent, ICloneable
	{
		[NonSerialized]
		private MoveGraph moveGraph;
		public int Width {get; set;}
		public int Height {get; set;}
		public CellState[][] Cells {get; set;}
		
		public MoveGraph GetMoveGraph()
		{
			if (moveGraph == null && Cells != null)
				moveGraph = new MoveGraph(Cells);
			return moveGraph;
		}

		object ICloneable.Clone()
		{
			var clone = (GridComponent) MemberwiseClone();
			clone.Cells = new CellState[Cells.Length][];
			for (var i = 0; i < Cells.Length; i++)
				clone.Cells[i] = (CellState[]) Cells[i].Clone();
			// Cleared so the clone builds its own graph from its copied rows instead of sharing
			// the original's graph.
			clone.moveGraph = null;
			return clone;
		}
	}
}
