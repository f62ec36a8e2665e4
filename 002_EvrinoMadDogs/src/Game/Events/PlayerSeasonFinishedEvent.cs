using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerSeasonFinishedEvent : IEvent, IEquatable<PlayerSeasonFinishedEvent>
	{
		public String SeasonId { get; set; }

		public String LeagueId { get; set; }

		public Int32 Place { get; set; }

		public ItemsWithQuantity Reward { get; set; }

		public PlayerSeasonFinishedEvent() {}

		public PlayerSeasonFinishedEvent(
			String seasonId,
			String leagueId,
			Int32 place,
			ItemsWithQuantity reward
		)
		{
			SeasonId = seasonId;
			LeagueId = leagueId;
			Place = place;
			Reward = reward;
		}

		public override Int32 GetHashCode()
		{
			return (SeasonId == null? 0 : SeasonId.GetHashCode())
				 + (LeagueId == null? 0 : LeagueId.GetHashCode())
				 + (Place == 0? 0 : Place.GetHashCode())
				 + (Reward == null? 0 : Reward.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PlayerSeasonFinishedEvent);
		}

		public Boolean Equals(PlayerSeasonFinishedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(SeasonId, other.SeasonId)
				&& Object.Equals(LeagueId, other.LeagueId)
				&& Object.Equals(Place, other.Place)
				&& Object.Equals(Reward, other.Reward)
				;
		}
		
		public override String ToString()
		{
			return "PlayerSeasonFinishedEvent, SeasonId: " + SeasonId + ", LeagueId: " + LeagueId + ", Place: " + Place + ", Reward: " + Reward + "";
		}
	}
}
