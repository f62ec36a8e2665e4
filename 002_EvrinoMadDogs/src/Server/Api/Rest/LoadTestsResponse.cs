#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LoadTestsResponse : IResponse, IEquatable<LoadTestsResponse>
	{
		public System.Collections.Generic.List<LoadTestInfo> LoadTests { get; set; }
		public System.Int64 Total { get; set; }

		public LoadTestsResponse() { }
		public LoadTestsResponse(System.Collections.Generic.List<LoadTestInfo> loadtests, System.Int64 total)
		{
			this.LoadTests = loadtests;
			this.Total = total;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(LoadTests == default(System.Collections.Generic.List<LoadTestInfo>) ? 0 : LoadTests.GetHashCode()) +
				(Total == default(System.Int64) ? 0 : Total.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as LoadTestsResponse);
		}
		public Boolean Equals(LoadTestsResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.LoadTests, other.LoadTests) &&
				Object.Equals(this.Total, other.Total);
		}

		public override String ToString()
		{
			return
				"LoadTestsResponse" +
				", LoadTests: " + this.LoadTests?.ToString() +
				", Total: " + this.Total.ToString();
		}
	}
}
#pragma warning restore
