using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PremiumActivatedEvent : IEvent, IEquatable<PremiumActivatedEvent>
	{
		public Int32 DaysAdded { get; set; }

		public Int32 TotalDaysRemaining { get; set; }

		public PremiumActivatedEvent() {}

		public PremiumActivatedEvent(
			Int32 daysAdded,
			Int32 totalDaysRemaining
		)
		{
			DaysAdded = daysAdded;
			TotalDaysRemaining = totalDaysRemaining;
		}

		public override Int32 GetHashCode()
		{
			return (DaysAdded == 0? 0 : DaysAdded.GetHashCode())
				 + (TotalDaysRemaining == 0? 0 : TotalDaysRemaining.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PremiumActivatedEvent);
		}

		public Boolean Equals(PremiumActivatedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(DaysAdded, other.DaysAdded)
				&& Object.Equals(TotalDaysRemaining, other.TotalDaysRemaining)
				;
		}
		
		public override String ToString()
		{
			return "PremiumActivatedEvent, DaysAdded: " + DaysAdded + ", TotalDaysRemaining: " + TotalDaysRemaining + "";
		}
	}
}
