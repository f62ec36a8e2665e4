/*
 * Describes a promo code as a data contract with short keys: its id, a string-keyed int map of
 * items, personal and pending-reward flags, a bonus, a PromoCodePlayerStatus and a time to
 * expiration. Unlike the other contracts here, the class is not sealed.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public class PromoCodeInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="id")]
		public string Id { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="its")]
		public System.Collections.Generic.Dictionary<string, int> Items { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="ip")]
		public bool IsPersonal { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="b")]
		public int Bonus { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="ps")]
		public Evrino.MadDogs.GameParameters.PromoCodePlayerStatus PlayerStatus { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="ipr")]
		public bool IsPendingReward { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="te")]
		public long TimeToExpiration { get; set; }
	}
}
