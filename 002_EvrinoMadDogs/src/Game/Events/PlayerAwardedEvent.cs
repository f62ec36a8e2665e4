using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Commands.Strategy.Items;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerAwardedEvent : IEvent, IEquatable<PlayerAwardedEvent>
	{
		public String PendingRewardId { get; set; }

		public ItemOrigin Origin { get; set; }

		public ItemsWithQuantity Items { get; set; }

		public DateTime ExpirationTime { get; set; }

		public PlayerAwardedEvent() {}

		public PlayerAwardedEvent(
			String pendingRewardId,
			ItemOrigin origin,
			ItemsWithQuantity items,
			DateTime expirationTime
		)
		{
			PendingRewardId = pendingRewardId;
			Origin = origin;
			Items = items;
			ExpirationTime = expirationTime;
		}

		public override Int32 GetHashCode()
		{
			return (PendingRewardId == null? 0 : PendingRewardId.GetHashCode())
				 + (Origin == 0? 0 : Origin.GetHashCode())
				 + (Items == null? 0 : Items.GetHashCode())
				 + (ExpirationTime == default(DateTime)? 0 : ExpirationTime.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PlayerAwardedEvent);
		}

		public Boolean Equals(PlayerAwardedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(PendingRewardId, other.PendingRewardId)
				&& Object.Equals(Origin, other.Origin)
				&& Object.Equals(Items, other.Items)
				&& Object.Equals(ExpirationTime, other.ExpirationTime)
				;
		}
		
		public override String ToString()
		{
			return "PlayerAwardedEvent, PendingRewardId: " + PendingRewardId + ", Origin: " + Origin + ", Items: " + Items + ", ExpirationTime: " + ExpirationTime + "";
		}
	}
}
