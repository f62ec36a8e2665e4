#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ResetPasswordConfirmationResponse : IResponse, System.IEquatable<ResetPasswordConfirmationResponse>
	{
		public ResetPasswordConfirmationStatus Status { get; set; }
		
		public string AuthToken { get; set; }
		
		public string AccountId { get; set; }
		
		public System.TimeSpan ExpirationTime { get; set; }
		
		public ResetPasswordConfirmationResponse()
		{
		}
		
		public ResetPasswordConfirmationResponse(ResetPasswordConfirmationStatus status, string authtoken, string accountid, System.TimeSpan expirationtime)
		{
			this.Status = status;
			this.AuthToken = authtoken;
			this.AccountId = accountid;
			this.ExpirationTime = expirationtime;
		}
		
		public static ResetPasswordConfirmationResponse CreateFailed(ResetPasswordConfirmationStatus status)
		{
			return new ResetPasswordConfirmationResponse(status, null, null, System.TimeSpan.MinValue);
		}
		
		public static ResetPasswordConfirmationResponse CreateSuccessful(string authToken, string accountId, System.TimeSpan expirationTime)
		{
			return new ResetPasswordConfirmationResponse(ResetPasswordConfirmationStatus.OK, authToken, accountId, expirationTime);
		}
		
		public override int GetHashCode()
		{
			return (this.Status == 0 ? 0 : this.Status.GetHashCode())
				+ (this.AuthToken == null ? 0 : this.AuthToken.GetHashCode())
				+ (this.AccountId == null ? 0 : this.AccountId.GetHashCode())
				+ ((this.ExpirationTime == default(System.TimeSpan)) ? 0 : this.ExpirationTime.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as ResetPasswordConfirmationResponse);
		}
		
		public bool Equals(ResetPasswordConfirmationResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Status, other.Status)
				&& System.Object.Equals(this.AuthToken, other.AuthToken)
				&& System.Object.Equals(this.AccountId, other.AccountId)
				&& System.Object.Equals(this.ExpirationTime, other.ExpirationTime)
			;
		}
		
		public override string ToString()
		{
			return "ResetPasswordConfirmationResponse"
				+ ", Status: " + this.Status
				+ ", AuthToken: " + this.AuthToken
				+ ", AccountId: " + this.AccountId
				+ ", ExpirationTime: " + this.ExpirationTime
			;
		}
	}
}
