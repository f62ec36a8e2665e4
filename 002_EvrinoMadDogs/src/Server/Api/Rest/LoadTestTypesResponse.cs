#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LoadTestTypesResponse : IResponse, IEquatable<LoadTestTypesResponse>
	{
		public System.Collections.Generic.List<System.String> Types { get; set; }

		public LoadTestTypesResponse() { }
		public LoadTestTypesResponse(System.Collections.Generic.List<System.String> types)
		{
			this.Types = types;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Types == default(System.Collections.Generic.List<System.String>) ? 0 : Types.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as LoadTestTypesResponse);
		}
		public Boolean Equals(LoadTestTypesResponse other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Types, other.Types);
		}

		public override String ToString()
		{
			return
				"LoadTestTypesResponse" +
				", Types: " + this.Types?.ToString();
		}
	}
}
#pragma warning restore
