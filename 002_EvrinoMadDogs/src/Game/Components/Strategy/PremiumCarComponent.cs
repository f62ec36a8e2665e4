/*
 * Holds the rental status of a premium car and when the rental ends.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class PremiumCarComponent : IComponent, ICloneable
	{
		public PremiumCarStatus Status { get; set; }
		public long TimeUntilEnd { get; set; }

		/// <summary>
		/// Usable only while rented and while TimeUntilEnd is later than the current game time in
		/// ticks, so TimeUntilEnd holds an end moment, not a remaining span.
		/// </summary>
		public bool IsAvailableForBattle(TimeSpan gameTime) => Status == PremiumCarStatus.Rented 
		                                                        && TimeUntilEnd > gameTime.Ticks;

		object ICloneable.Clone() => MemberwiseClone();
	}
}
