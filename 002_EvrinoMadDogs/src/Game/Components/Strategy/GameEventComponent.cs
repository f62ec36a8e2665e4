/*
 * Holds the state of a running game event: its stages, the current stage, and the setup of the
 * next stage's level and enemies. It also keeps energy timing and a keys reward flag.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public sealed class GameEventComponent : IComponent, ICloneable
	{
		public string EventId;
		public long EndTime;
		public GameEventStage CurrentStage;
		public List<GameEventStage> Stages = new List<GameEventStage>();
		public List<GameEventEnemy> NextStageLevelEnemies = new List<GameEventEnemy>(4);
		public string NextStageLevelId;
		public string NextStageLevelEnemyCarId;
		public long EnergyStartingTime;
		public bool KeysSetRewardCollected = false;

		public object Clone()
		{
			// Stages and NextStageLevelEnemies get new lists, but the stage and enemy objects, and
			// CurrentStage, are the same instances as the original's.
			var clone = (GameEventComponent)MemberwiseClone();
			if (Stages != null)
				clone.Stages = new List<GameEventStage>(Stages);
			if (NextStageLevelEnemies != null)
				clone.NextStageLevelEnemies = new List<GameEventEnemy>(NextStageLevelEnemies);
			return clone;
		}
	}
}
