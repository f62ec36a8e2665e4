using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SpecialOfferBoughtEvent : IEvent, IEquatable<SpecialOfferBoughtEvent>
	{
		public String SpecialOfferId { get; set; }

		public TimeSpan TimeTillExpiration { get; set; }

		public SpecialOfferBoughtEvent() {}

		public SpecialOfferBoughtEvent(
			String specialOfferId,
			TimeSpan timeTillExpiration
		)
		{
			SpecialOfferId = specialOfferId;
			TimeTillExpiration = timeTillExpiration;
		}

		public override Int32 GetHashCode()
		{
			return (SpecialOfferId == null? 0 : SpecialOfferId.GetHashCode())
				 + (TimeTillExpiration == default(TimeSpan)? 0 : TimeTillExpiration.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as SpecialOfferBoughtEvent);
		}

		public Boolean Equals(SpecialOfferBoughtEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SpecialOfferId, other.SpecialOfferId)
				&& Object.Equals(TimeTillExpiration, other.TimeTillExpiration)
				;
		}
		
		public override String ToString()
		{
			return "SpecialOfferBoughtEvent, SpecialOfferId: " + SpecialOfferId + ", TimeTillExpiration: " + TimeTillExpiration + "";
		}
	}
}
