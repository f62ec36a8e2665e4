using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// A cell a ground ability may be aimed at, as seen by <see cref="AbilityTemplate.TargetPointSelector"/>:
	/// its position, its grid state and the living entities standing on it.
	/// </summary>
	public sealed class TargetPointInfo
	{
		public Point Position { get; private set; }
		public CellState State { get; private set; }
		public IList<BattleEntity> Entities { get; private set; }

		public TargetPointInfo(Point position, CellState state, IEnumerable<BattleEntity> entities)
		{
			Position = position;
			State = state;
			Entities = entities?.ToList() ?? new List<BattleEntity>();
		}

		public override string ToString() => $"{Position}, State: {State}, Entities: {Entities.Count}";
	}
}
