using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SpecialOfferActivatedEvent : IEvent, IEquatable<SpecialOfferActivatedEvent>
	{
		public String SpecialOfferId { get; set; }

		public TimeSpan Duration { get; set; }

		public SpecialOfferActivatedEvent() {}

		public SpecialOfferActivatedEvent(
			String specialOfferId,
			TimeSpan duration
		)
		{
			SpecialOfferId = specialOfferId;
			Duration = duration;
		}

		public override Int32 GetHashCode()
		{
			return (SpecialOfferId == null? 0 : SpecialOfferId.GetHashCode())
				 + (Duration == default(TimeSpan)? 0 : Duration.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as SpecialOfferActivatedEvent);
		}

		public Boolean Equals(SpecialOfferActivatedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SpecialOfferId, other.SpecialOfferId)
				&& Object.Equals(Duration, other.Duration)
				;
		}
		
		public override String ToString()
		{
			return "SpecialOfferActivatedEvent, SpecialOfferId: " + SpecialOfferId + ", Duration: " + Duration + "";
		}
	}
}
