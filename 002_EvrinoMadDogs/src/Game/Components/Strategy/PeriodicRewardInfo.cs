/*
 * Holds the time a periodic reward ends and the time the next one is due.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class PeriodicRewardInfo
	{
		public long EndTime {get; set;}
		public long NextRewardTime {get; set;}
	}
}
