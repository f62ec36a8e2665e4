using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SpecialOfferUnlockedEvent : IEvent, IEquatable<SpecialOfferUnlockedEvent>
	{
		public String SpecialOfferId { get; set; }

		public SpecialOfferUnlockedEvent() {}

		public SpecialOfferUnlockedEvent(
			String specialOfferId
		)
		{
			SpecialOfferId = specialOfferId;
		}

		public override Int32 GetHashCode()
		{
			return (SpecialOfferId == null? 0 : SpecialOfferId.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as SpecialOfferUnlockedEvent);
		}

		public Boolean Equals(SpecialOfferUnlockedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SpecialOfferId, other.SpecialOfferId)
				;
		}
		
		public override String ToString()
		{
			return "SpecialOfferUnlockedEvent, SpecialOfferId: " + SpecialOfferId;
		}
	}
}
