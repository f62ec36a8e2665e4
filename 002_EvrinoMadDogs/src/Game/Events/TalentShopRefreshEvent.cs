using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class TalentShopRefreshEvent : IEvent, IEquatable<TalentShopRefreshEvent>
	{
		public TimeSpan CircleTimeLeft { get; set; }

		public TalentShopRefreshEvent() {}

		public TalentShopRefreshEvent(
			TimeSpan circleTimeLeft
		)
		{
			CircleTimeLeft = circleTimeLeft;
		}

		public override Int32 GetHashCode()
		{
			return (CircleTimeLeft == default(TimeSpan)? 0 : CircleTimeLeft.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as TalentShopRefreshEvent);
		}

		public Boolean Equals(TalentShopRefreshEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(CircleTimeLeft, other.CircleTimeLeft)
				;
		}
		
		public override String ToString()
		{
			return "TalentShopRefreshEvent, CircleTimeLeft: " + CircleTimeLeft + "";
		}
	}
}
