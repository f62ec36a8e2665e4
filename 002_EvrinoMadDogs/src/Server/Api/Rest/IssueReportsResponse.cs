#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class IssueReportsResponse : IResponse, IEquatable<IssueReportsResponse>
	{
		public System.Collections.Generic.List<IssueReportInfo> Issues { get; set; }
		public System.Int64 Total { get; set; }

		public IssueReportsResponse() { }
		public IssueReportsResponse(System.Collections.Generic.List<IssueReportInfo> issues, System.Int64 total)
		{
			this.Issues = issues;
			this.Total = total;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Issues == default(System.Collections.Generic.List<IssueReportInfo>) ? 0 : Issues.GetHashCode()) +
				(Total == default(System.Int64) ? 0 : Total.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as IssueReportsResponse);
		}
		public Boolean Equals(IssueReportsResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Issues, other.Issues) &&
				Object.Equals(this.Total, other.Total);
		}

		public override String ToString()
		{
			return
				"IssueReportsResponse" +
				", Issues: " + this.Issues?.ToString() +
				", Total: " + this.Total.ToString();
		}
	}
}
#pragma warning restore
