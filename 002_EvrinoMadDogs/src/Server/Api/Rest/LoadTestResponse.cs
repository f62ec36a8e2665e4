#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LoadTestResponse : IResponse, IEquatable<LoadTestResponse>
	{
		public LoadTestInfo LoadTest { get; set; }

		public LoadTestResponse() { }
		public LoadTestResponse(LoadTestInfo loadtest)
		{
			this.LoadTest = loadtest;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(LoadTest == default(LoadTestInfo) ? 0 : LoadTest.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as LoadTestResponse);
		}
		public Boolean Equals(LoadTestResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.LoadTest, other.LoadTest);
		}

		public override String ToString()
		{
			return
				"LoadTestResponse" +
				", LoadTest: " + this.LoadTest?.ToString();
		}
	}
}
#pragma warning restore
