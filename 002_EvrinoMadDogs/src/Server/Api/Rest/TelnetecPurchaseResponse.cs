#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class TelnetecPurchaseResponse : IResponse, System.IEquatable<TelnetecPurchaseResponse>
	{
		public TelnetecPurchaseStatus Status { get; set; }
		
		public string Message { get; set; }
		
		public TelnetecPurchaseResponse()
		{
		}
		
		public TelnetecPurchaseResponse(TelnetecPurchaseStatus status, string message)
		{
			this.Status = status;
			this.Message = message;
		}
		
		public override int GetHashCode()
		{
			return (this.Status == 0 ? 0 : this.Status.GetHashCode())
				+ (this.Message == null ? 0 : this.Message.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as TelnetecPurchaseResponse);
		}
		
		public bool Equals(TelnetecPurchaseResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Status, other.Status)
				&& System.Object.Equals(this.Message, other.Message)
			;
		}
		
		public override string ToString()
		{
			return "TelnetecPurchaseResponse"
				+ ", Status: " + this.Status
				+ ", Message: " + this.Message
			;
		}
	}
}
