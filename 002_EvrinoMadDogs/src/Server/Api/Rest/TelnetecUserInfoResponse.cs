#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class TelnetecUserInfoResponse : IResponse, System.IEquatable<TelnetecUserInfoResponse>
	{
		public string Username { get; set; }
		
		public string Language { get; set; }
		
		public TelnetecUserInfoResponse()
		{
		}
		
		public TelnetecUserInfoResponse(string username, string language)
		{
			this.Username = username;
			this.Language = language;
		}
		
		public override int GetHashCode()
		{
			return (this.Username == null ? 0 : this.Username.GetHashCode())
				+ (this.Language == null ? 0 : this.Language.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as TelnetecUserInfoResponse);
		}
		
		public bool Equals(TelnetecUserInfoResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Username, other.Username)
				&& System.Object.Equals(this.Language, other.Language)
			;
		}
		
		public override string ToString()
		{
			return "TelnetecUserInfoResponse"
				+ ", Username: " + this.Username
				+ ", Language: " + this.Language
			;
		}
	}
}
