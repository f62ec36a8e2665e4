#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ReportIssueResponse : IResponse, IEquatable<ReportIssueResponse>
	{
		public System.String IssueId { get; set; }

		public ReportIssueResponse() { }
		public ReportIssueResponse(System.String issueid)
		{
			this.IssueId = issueid;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(IssueId == default(System.String) ? 0 : IssueId.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as ReportIssueResponse);
		}
		public Boolean Equals(ReportIssueResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.IssueId, other.IssueId);
		}

		public override String ToString()
		{
			return
				"ReportIssueResponse" +
				", IssueId: " + this.IssueId;
		}
	}
}
#pragma warning restore
