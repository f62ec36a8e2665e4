/*
 * Rates one player in a tournament by nesting a BriefProfileInfo under "p", with an int rank under
 * "rk" and a long score under "sc".
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public sealed class TournamentRatingInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="p")]
		public BriefProfileInfo Profile { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="rk")]
		public int Rank { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="sc")]
		public long Score { get; set; }
	}
}
