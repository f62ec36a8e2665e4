#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CardPayUrlResponse : IResponse, System.IEquatable<CardPayUrlResponse>
	{
		public string RedirectUrl { get; set; }
		
		public CardPayUrlResponse()
		{
		}
		
		public CardPayUrlResponse(string redirecturl)
		{
			this.RedirectUrl = redirecturl;
		}
		
		public override int GetHashCode()
		{
			return (this.RedirectUrl == null ? 0 : this.RedirectUrl.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as CardPayUrlResponse);
		}
		
		public bool Equals(CardPayUrlResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.RedirectUrl, other.RedirectUrl)
			;
		}
		
		public override string ToString()
		{
			return "CardPayUrlResponse"
				+ ", RedirectUrl: " + this.RedirectUrl
			;
		}
	}
}
