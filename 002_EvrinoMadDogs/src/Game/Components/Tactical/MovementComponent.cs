/*
 * Holds an entity's movement speed and distance counters.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class MovementComponent : IComponent, ICloneable
	{
		public float Speed { get; set; }
		public int DistanceTraveled { get; set; }
		public int TotalDistanceTraveled { get; set; }
		public bool MadeMoveInThisTurn { get; set; }

		public int GetMoveRange(int actionPoints)
		{
			// Range is speed times action points, rounded down: speed 1.5 with 3 points gives 4.
			return (int) Math.Floor(Speed * (float) actionPoints);
		}

		public void AddTurnDistance(int moveDistance)
		{
			DistanceTraveled += moveDistance;
			TotalDistanceTraveled += moveDistance;
			MadeMoveInThisTurn = true;
		}

		/// <summary>
		/// Clears only the per-turn values; TotalDistanceTraveled keeps accumulating.
		/// </summary>
		public void ResetTurnDistance()
		{
			DistanceTraveled = 0;
			MadeMoveInThisTurn = false;
		}

		object ICloneable.Clone() => MemberwiseClone();
	}
}
