#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class IssueReportResponse : IResponse, IEquatable<IssueReportResponse>
	{
		public IssueReportInfo Issue { get; set; }

		public IssueReportResponse() { }
		public IssueReportResponse(IssueReportInfo issue)
		{
			this.Issue = issue;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Issue == default(IssueReportInfo) ? 0 : Issue.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as IssueReportResponse);
		}
		public Boolean Equals(IssueReportResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Issue, other.Issue);
		}

		public override String ToString()
		{
			return
				"IssueReportResponse" +
				", Issue: " + this.Issue?.ToString();
		}
	}
}
#pragma warning restore
