using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerSeasonStartedEvent : IEvent, IEquatable<PlayerSeasonStartedEvent>
	{
		public String SeasonId { get; set; }

		public PlayerSeasonStartedEvent() {}

		public PlayerSeasonStartedEvent(
			String seasonId
		)
		{
			SeasonId = seasonId;
		}

		public override Int32 GetHashCode()
		{
			return (SeasonId == null? 0 : SeasonId.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PlayerSeasonStartedEvent);
		}

		public Boolean Equals(PlayerSeasonStartedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SeasonId, other.SeasonId)
				;
		}
		
		public override String ToString()
		{
			return "PlayerSeasonStartedEvent, SeasonId: " + SeasonId;
		}
	}
}
