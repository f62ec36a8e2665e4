using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PveEnergyCollectedEvent : IEvent, IEquatable<PveEnergyCollectedEvent>
	{

		#region Properties
		public int EnergyCollected
		{
			get;
			set;
		}
		public long Time
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public PveEnergyCollectedEvent()
		{
		}

		public PveEnergyCollectedEvent(int energyCollected, long time)
		{
			this.EnergyCollected = energyCollected;
			this.Time = time;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (EnergyCollected == default(int) ? 0 : EnergyCollected.GetHashCode())
				 + (Time == default(long) ? 0 : Time.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as PveEnergyCollectedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(PveEnergyCollectedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.EnergyCollected, other.EnergyCollected)
				&& object.Equals(this.Time, other.Time);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "PveEnergyCollectedEvent, EnergyCollected: " + EnergyCollected.ToString() + ", Time: " + Time.ToString();
		}
	}
}
