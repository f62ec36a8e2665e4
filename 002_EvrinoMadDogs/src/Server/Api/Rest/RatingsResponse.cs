#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RatingsResponse : IResponse, IEquatable<RatingsResponse>
	{
		public System.String SeasonId { get; set; }
		public System.String LeagueId { get; set; }
		public SeasonStatus Status { get; set; }
		public System.Boolean IsSnapshot { get; set; }
		public System.Boolean IsFound { get; set; }
		public System.Collections.Generic.List<ProfileRatingInfo> Ratings { get; set; }

		public RatingsResponse() { }
		public RatingsResponse(System.String seasonid, System.String leagueid, SeasonStatus status, System.Boolean issnapshot, System.Boolean isfound, System.Collections.Generic.List<ProfileRatingInfo> ratings)
		{
			this.SeasonId = seasonid;
			this.LeagueId = leagueid;
			this.Status = status;
			this.IsSnapshot = issnapshot;
			this.IsFound = isfound;
			this.Ratings = ratings;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(SeasonId == default(System.String) ? 0 : SeasonId.GetHashCode()) +
				(LeagueId == default(System.String) ? 0 : LeagueId.GetHashCode()) +
				(Status == default(SeasonStatus) ? 0 : Status.GetHashCode()) +
				(IsSnapshot == default(System.Boolean) ? 0 : IsSnapshot.GetHashCode()) +
				(IsFound == default(System.Boolean) ? 0 : IsFound.GetHashCode()) +
				(Ratings == default(System.Collections.Generic.List<ProfileRatingInfo>) ? 0 : Ratings.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as RatingsResponse);
		}
		public Boolean Equals(RatingsResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.SeasonId, other.SeasonId) &&
				Object.Equals(this.LeagueId, other.LeagueId) &&
				Object.Equals(this.Status, other.Status) &&
				Object.Equals(this.IsSnapshot, other.IsSnapshot) &&
				Object.Equals(this.IsFound, other.IsFound) &&
				Object.Equals(this.Ratings, other.Ratings);
		}

		public override String ToString()
		{
			return
				"RatingsResponse" +
				", SeasonId: " + this.SeasonId +
				", LeagueId: " + this.LeagueId +
				", Status: " + this.Status.ToString() +
				", IsSnapshot: " + this.IsSnapshot.ToString() +
				", IsFound: " + this.IsFound.ToString() +
				", Ratings: " + this.Ratings?.ToString();
		}
	}
}
#pragma warning restore
