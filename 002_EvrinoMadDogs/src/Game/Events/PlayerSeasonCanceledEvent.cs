using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerSeasonCanceledEvent : IEvent, IEquatable<PlayerSeasonCanceledEvent>
	{
		public String SeasonId { get; set; }

		public PlayerSeasonCanceledEvent() {}

		public PlayerSeasonCanceledEvent(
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
			return Equals(value as PlayerSeasonCanceledEvent);
		}

		public Boolean Equals(PlayerSeasonCanceledEvent other)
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
			return "PlayerSeasonCanceledEvent, SeasonId: " + SeasonId;
		}
	}
}
