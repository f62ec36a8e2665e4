#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class SegpayOCTokenResponse : IResponse, System.IEquatable<SegpayOCTokenResponse>
	{
		public string OCToken { get; set; }
		
		public SegpayOCTokenResponse()
		{
		}
		
		public SegpayOCTokenResponse(string octoken)
		{
			this.OCToken = octoken;
		}
		
		public override int GetHashCode()
		{
			return (this.OCToken == null ? 0 : this.OCToken.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as SegpayOCTokenResponse);
		}
		
		public bool Equals(SegpayOCTokenResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.OCToken, other.OCToken)
			;
		}
		
		public override string ToString()
		{
			return "SegpayOCTokenResponse"
				+ ", OCToken: " + this.OCToken
			;
		}
	}
}
