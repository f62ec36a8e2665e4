/*
 * Describes an account's lock as a data contract whose members serialize under short keys such as
 * "st" and "till"; changing a Name changes the key written and read.
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public sealed class AccountLockStateInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="st")]
		public AccountLockStatus Status { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="from")]
		public System.DateTime LockedAt { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="till")]
		public System.DateTime LockedTill { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="msg")]
		public string Message { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="rsn")]
		public AccountLockReason Reason { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="by")]
		public string LockedBy { get; set; }
		
		public override string ToString()
		{
			return string.Format("{0}, till: {1}, by: {2}, {3}", this.Status, this.LockedTill, (this.LockedBy ?? "<none>"), this.Message);
		}
	}
}
