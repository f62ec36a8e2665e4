#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class PromoCodeInfoResponse : IResponse, System.IEquatable<PromoCodeInfoResponse>
	{
		public PromoCodeInfo PromoCode { get; set; }
		
		public PromoCodeInfoResponse()
		{
		}
		
		public PromoCodeInfoResponse(PromoCodeInfo promocode)
		{
			this.PromoCode = promocode;
		}
		
		public override int GetHashCode()
		{
			return (this.PromoCode == null ? 0 : this.PromoCode.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as PromoCodeInfoResponse);
		}
		
		public bool Equals(PromoCodeInfoResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.PromoCode, other.PromoCode);
		}
		
		public override string ToString()
		{
			return "PromoCodeInfoResponse"
				+ ", PromoCode: " + (this.PromoCode?.ToString())
			;
		}
	}
}
