/*
 * Stores the hit points recorded when a battle ended, from which later recovery is computed.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class WoundedComponent : IComponent, ICloneable
	{
		public int HitPoints { get; set; }
		public long BattleEndTime { get; set; }

		/// <summary>
		/// Adds one point per recovery interval since BattleEndTime, with midpoint rounding to
		/// even: 25 minutes elapsed with a 10 minute timer adds round(2.5) = 2.
		/// </summary>
		public int GetRestoredHitPoints(TimeSpan gameTime, TimeSpan oneHpRecoveryTimer) => 
			HitPoints + (int)Math.Round((gameTime.Ticks - BattleEndTime) / (double)oneHpRecoveryTimer.Ticks);

		object ICloneable.Clone() => MemberwiseClone();
	}
}
