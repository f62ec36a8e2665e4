#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class TelnetecRegisterResponse : IResponse, System.IEquatable<TelnetecRegisterResponse>
	{
		public TelnetecRegisterStatus Status { get; set; }
		
		public string[] Errors { get; set; }
		
		public TelnetecRegisterResponse()
		{
		}
		
		public TelnetecRegisterResponse(TelnetecRegisterStatus status, string[] errors)
		{
			this.Status = status;
			this.Errors = errors;
		}
		
		public override int GetHashCode()
		{
			return (this.Status == 0 ? 0 : this.Status.GetHashCode())
				+ (this.Errors == null ? 0 : this.Errors.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as TelnetecRegisterResponse);
		}
		
		public bool Equals(TelnetecRegisterResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Status, other.Status)
				&& System.Object.Equals(this.Errors, other.Errors)
			;
		}
		
		public override string ToString()
		{
			return "TelnetecRegisterResponse"
				+ ", Status: " + this.Status
				+ ", Errors: " + (this.Errors != null ? string.Join(", ", System.Array.ConvertAll(this.Errors, (v) => System.Convert.ToString(v))) : "<null>")
			;
		}
	}
}
