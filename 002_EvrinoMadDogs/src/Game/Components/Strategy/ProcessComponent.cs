/*
 * Describes a timed process with start and end moments in ticks, involved items and free-form
 * parameters. The progress and started/finished checks compare those moments with the game clock.
 * Clone copies the item set and the parameter dictionary, but the parameter values themselves are
 * shared.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class ProcessComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public ProcessType Type { get; set; }
		public long StartTime { get; set; }
		public long EndTime { get; set; }
		public bool IsBoosted { get; set; }
		public OrderedSet<int> InvolvedItemIds { get; set; }
		public Dictionary<string, object> Parameters { get; set; }

		public TimeSpan GetDuration()
		{
			return TimeSpan.FromTicks(EndTime - StartTime);
		}

		/// <summary>
		/// Returns 0 before StartTime and 1 from EndTime on, else the linear fraction: start 100,
		/// end 300 and now 150 give 50 / 200 = 0.25. When StartTime equals EndTime the finished
		/// check returns 1 first, so the division is never by zero.
		/// </summary>
		public float GetProgress(GameTime gameTime)
		{
			if (gameTime == null) throw new ArgumentNullException(nameof(gameTime));
			if (!IsStarted(gameTime)) return 0;
			if (IsFinished(gameTime)) return 1;
			return (gameTime.Ticks - (float)StartTime) / (EndTime - StartTime);
		}

		public bool IsStarted(GameTime gameTime)
		{
			if (gameTime == null) throw new ArgumentNullException(nameof(gameTime));
			return StartTime <= gameTime.Ticks;
		}

		public bool IsFinished(GameTime gameTime)
		{
			if (gameTime == null) throw new ArgumentNullException(nameof(gameTime));
			return EndTime <= gameTime.Ticks;
		}

		object ICloneable.Clone()
		{
			var clone = (ProcessComponent)MemberwiseClone();
			if (InvolvedItemIds != null)
				clone.InvolvedItemIds = new OrderedSet<int>(InvolvedItemIds);
			if (Parameters != null)
				clone.Parameters = new Dictionary<string, object>(Parameters);
			return clone;
		}
	}
}
