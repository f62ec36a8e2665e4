using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Server.Api.Rest;

namespace Evrino.MadDogs.Server.Api.Rest 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class CredentialsResponse : Evrino.MadDogs.Server.Api.IResponse, IEquatable<CredentialsResponse>
	{
		public System.Collections.Generic.List<Evrino.MadDogs.Server.Api.Rest.CredentialsInfo> Credentials { get; set; }
	
	
		public CredentialsResponse() { }
		public CredentialsResponse(System.Collections.Generic.List<Evrino.MadDogs.Server.Api.Rest.CredentialsInfo> credentials) { this.Credentials = credentials; }
		public override Int32 GetHashCode() { return this.Credentials == (default(System.Collections.Generic.List<Evrino.MadDogs.Server.Api.Rest.CredentialsInfo>)) ? 0 : this.Credentials.GetHashCode(); }
		public override Boolean Equals(Object value) { return this.Equals(value as CredentialsResponse); }
		public Boolean Equals(CredentialsResponse other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.Credentials, other.Credentials); }
		public override String ToString() { return "CredentialsResponse, Credentials: " + Credentials; }
	}
}
