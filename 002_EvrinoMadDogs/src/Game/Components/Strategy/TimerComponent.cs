using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A time (game-time ticks) kept with an entity.
	/// </summary>
	[Serializable]
	public sealed class TimerComponent : IComponent, ICloneable
	{
		public long Ticks { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
