using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class CarShopRefreshEvent : IEvent, IEquatable<CarShopRefreshEvent>
	{
		public TimeSpan CircleTimeLeft { get; set; }

		public CarShopRefreshEvent() {}

		public CarShopRefreshEvent(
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
			return Equals(value as CarShopRefreshEvent);
		}

		public Boolean Equals(CarShopRefreshEvent other)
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
			return "CarShopRefreshEvent, CircleTimeLeft: " + CircleTimeLeft + "";
		}
	}
}
