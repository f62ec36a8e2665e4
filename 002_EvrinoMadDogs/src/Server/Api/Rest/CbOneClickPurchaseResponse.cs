#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CbOneClickPurchaseResponse : IResponse, System.IEquatable<CbOneClickPurchaseResponse>
	{
		public bool Successfully { get; set; }
		
		public string Message { get; set; }
		
		public string RedirectUrl { get; set; }
		
		public CbOneClickPurchaseResponse()
		{
		}
		
		public CbOneClickPurchaseResponse(bool successfully, string message, string redirecturl)
		{
			this.Successfully = successfully;
			this.Message = message;
			this.RedirectUrl = redirecturl;
		}
		
		public override int GetHashCode()
		{
			return (!this.Successfully ? 0 : this.Successfully.GetHashCode())
				+ (this.Message == null ? 0 : this.Message.GetHashCode())
				+ (this.RedirectUrl == null ? 0 : this.RedirectUrl.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as CbOneClickPurchaseResponse);
		}
		
		public bool Equals(CbOneClickPurchaseResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Successfully, other.Successfully)
				&& System.Object.Equals(this.Message, other.Message)
				&& System.Object.Equals(this.RedirectUrl, other.RedirectUrl)
			;
		}
		
		public override string ToString()
		{
			return "CbOneClickPurchaseResponse"
				+ ", Successfully: " + this.Successfully
				+ ", Message: " + this.Message
				+ ", RedirectUrl: " + this.RedirectUrl
			;
		}
	}
}
