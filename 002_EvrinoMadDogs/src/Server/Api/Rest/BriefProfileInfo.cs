/*
 * Holds a short view of a player profile and its clan as a data contract, with each member
 * serialized under a one- to three-letter key such as "n" for Name or "gl" for GangLevel.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public sealed class BriefProfileInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="id")]
		public string Id { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="n")]
		public string Name { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="pic")]
		public string Picture { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="cid")]
		public string ClanId { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="cn")]
		public string ClanName { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="cp")]
		public string ClanPicture { get; set; }
		
		/// <summary>
		/// Level and GangLevel are separate ints, and each stays 0 when its key is absent.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="l")]
		public int Level { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="gl")]
		public int GangLevel { get; set; }
	}
}
