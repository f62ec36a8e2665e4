using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerLeagueChangedEvent : IEvent, IEquatable<PlayerLeagueChangedEvent>, ITrackedEvent
	{
		public String SeasonId { get; set; }

		public String LeagueId { get; set; }

		public String PreviousLeagueId { get; set; }

		public ItemsWithQuantity FirstEntryReward { get; set; }

		public PlayerLeagueChangedEvent() {}

		public PlayerLeagueChangedEvent(
			String seasonId,
			String leagueId,
			String previousLeagueId,
			ItemsWithQuantity firstEntryReward
		)
		{
			SeasonId = seasonId;
			LeagueId = leagueId;
			PreviousLeagueId = previousLeagueId;
			FirstEntryReward = firstEntryReward;
		}

		public override Int32 GetHashCode()
		{
			return (SeasonId == null? 0 : SeasonId.GetHashCode())
				 + (LeagueId == null? 0 : LeagueId.GetHashCode())
				 + (PreviousLeagueId == null? 0 : PreviousLeagueId.GetHashCode())
				 + (FirstEntryReward == null? 0 : FirstEntryReward.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PlayerLeagueChangedEvent);
		}

		public Boolean Equals(PlayerLeagueChangedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SeasonId, other.SeasonId)
				&& Object.Equals(LeagueId, other.LeagueId)
				&& Object.Equals(PreviousLeagueId, other.PreviousLeagueId)
				&& Object.Equals(FirstEntryReward, other.FirstEntryReward)
				;
		}
		
		public override String ToString()
		{
			return "PlayerLeagueChangedEvent, SeasonId: " + SeasonId + ", LeagueId: " + LeagueId + ", PreviousLeagueId: " + PreviousLeagueId + ", FirstEntryReward: " + FirstEntryReward + "";
		}
	}
}
