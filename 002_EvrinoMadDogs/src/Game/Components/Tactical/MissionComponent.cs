/*
 * Holds tactical mission state: the map, playcard turn order, turn and round counters, world level
 * and the team that ends a round. Clone gives the copy its own turn order list.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class MissionComponent : IComponent, ICloneable
	{
		public string MapId { get; set; }
		public List<int> PlaycardsTurnOrder { get; set; }
		public int Turn { get; set; }
		public int Round { get; set; }
		public int WorldLevel { get; set; }
		public TeamId RoundEndingTeam { get; set; }

		object ICloneable.Clone()
		{
			var clone = (MissionComponent) MemberwiseClone();
			clone.PlaycardsTurnOrder = new List<int>(PlaycardsTurnOrder);
			return clone;
		}
	}
}
