using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// Start time (game-time ticks) of a battle, mission or daily quest.
	/// </summary>
	[Serializable]
	public sealed class StartedComponent : IComponent, ICloneable
	{
		public long StartedAt { get; set; }

		public StartedComponent()
		{
		}

		public StartedComponent(long startedAt)
		{
			StartedAt = startedAt;
		}

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
