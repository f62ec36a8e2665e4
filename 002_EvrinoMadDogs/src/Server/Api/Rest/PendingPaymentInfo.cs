/*
 * Pairs a payment id with a list of in-app purchase ids, serialized under "pid" and "ipids".
 */
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.Runtime.Serialization.DataContractAttribute]
	public sealed class PendingPaymentInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="pid")]
		public string PaymentId { get; set; }
		
		[System.Runtime.Serialization.DataMemberAttribute(Name="ipids")]
		public System.Collections.Generic.List<string> InAppPurchaseIds { get; set; }
	}
}
