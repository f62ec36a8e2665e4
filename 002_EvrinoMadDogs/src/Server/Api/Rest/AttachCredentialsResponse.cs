#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class AttachCredentialsResponse : IResponse, System.IEquatable<AttachCredentialsResponse>
	{
		public AttachCredentialsResult Result { get; set; }
		
		public System.Collections.Generic.List<CredentialsInfo> Credentials { get; set; }
		
		public AttachCredentialsResponse()
		{
		}
		
		public AttachCredentialsResponse(AttachCredentialsResult result, System.Collections.Generic.List<CredentialsInfo> credentials)
		{
			this.Result = result;
			this.Credentials = credentials;
		}
		
		public override int GetHashCode()
		{
			return (this.Result == 0 ? 0 : this.Result.GetHashCode())
				+ (this.Credentials == null ? 0 : this.Credentials.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as AttachCredentialsResponse);
		}
		
		public bool Equals(AttachCredentialsResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Result, other.Result)
				&& System.Object.Equals(this.Credentials, other.Credentials)
			;
		}
		
		public override string ToString()
		{
			return "AttachCredentialsResponse"
				+ ", Result: " + this.Result
				+ ", Credentials: " + (this.Credentials?.ToString())
			;
		}
	}
}
