#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ResetPasswordResponse : IResponse, System.IEquatable<ResetPasswordResponse>
	{
		public ResetPasswordStatus Status { get; set; }
		
		public ResetPasswordResponse()
		{
		}
		
		public ResetPasswordResponse(ResetPasswordStatus status)
		{
			this.Status = status;
		}
		
		public override int GetHashCode()
		{
			return (this.Status == 0 ? 0 : this.Status.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as ResetPasswordResponse);
		}
		
		public bool Equals(ResetPasswordResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Status, other.Status)
			;
		}
		
		public override string ToString()
		{
			return "ResetPasswordResponse"
				+ ", Status: " + this.Status
			;
		}
	}
}
