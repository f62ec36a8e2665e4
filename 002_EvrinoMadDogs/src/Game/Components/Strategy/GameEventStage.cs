/*
 * One stage of a game event, with its time window and the set of levels finished in it; Clone
 * gives the copy its own set.
 */
using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class GameEventStage : ICloneable
	{
		public string StageId;
		public long StartTime;
		public long EndTime;
		public HashSet<string> CompletedEventLevels = new HashSet<string>();

		public object Clone()
		{
			var clone = (GameEventStage)MemberwiseClone();
			if (CompletedEventLevels != null)
				clone.CompletedEventLevels = new HashSet<string>(CompletedEventLevels);
			return clone;
		}
	}
}
