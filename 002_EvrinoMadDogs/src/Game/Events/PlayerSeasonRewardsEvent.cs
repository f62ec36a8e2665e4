using System;
using System.CodeDom.Compiler;
using System.Linq;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class PlayerSeasonRewardsEvent : IEvent, IEquatable<PlayerSeasonRewardsEvent>
	{
		public String[] ItemTemplates { get; set; }

		public Int32[] ItemQuantity { get; set; }

		public String Season { get; set; }

		public String League { get; set; }

		public PlayerSeasonRewardsEvent() {}

		public PlayerSeasonRewardsEvent(
			String[] itemTemplates,
			Int32[] itemQuantity,
			String season,
			String league
		)
		{
			ItemTemplates = itemTemplates;
			ItemQuantity = itemQuantity;
			Season = season;
			League = league;
		}

		public override Int32 GetHashCode()
		{
			return (ItemTemplates == null? 0 : ItemTemplates.GetHashCode())
				 + (ItemQuantity == null? 0 : ItemQuantity.GetHashCode())
				 + (Season == null? 0 : Season.GetHashCode())
				 + (League == null? 0 : League.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as PlayerSeasonRewardsEvent);
		}

		public Boolean Equals(PlayerSeasonRewardsEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(ItemTemplates, other.ItemTemplates)
				&& Object.Equals(ItemQuantity, other.ItemQuantity)
				&& Object.Equals(Season, other.Season)
				&& Object.Equals(League, other.League)
				;
		}
		
		public override String ToString()
		{
			return "PlayerSeasonRewardsEvent, ItemTemplates: " + (ItemTemplates != null? String.Join(", ", Array.ConvertAll(ItemTemplates, v => Convert.ToString(v))) : "<null>") + ", ItemQuantity: " + (ItemQuantity != null? String.Join(", ", Array.ConvertAll(ItemQuantity, v => Convert.ToString(v))) : "<null>") + ", Season: " + Season + ", League: " + League + "";
		}
	}
}
