/*
 * MediatR request with a single int property, answered by a ServerModeResponse.
 */
#region 'using' directives from custom code
#endregion
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
using MediatR;
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class StartServerRequest : IRequest<ServerModeResponse>, global::System.IEquatable<StartServerRequest>
	{
		public int Unused { get; set; }
		public StartServerRequest()
		{
		}

		public StartServerRequest(int unused)
		{
			Unused = unused;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// An int's hash is its own value, so the result equals Unused; 5 hashes to 5, and 0
			// yields 0 whichever branch runs.
			__h ^= Unused == 0 ? 0 : Unused.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as StartServerRequest);
		}

		public bool Equals(StartServerRequest other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Two requests are equal only when their Unused values are equal, for example both 0
			// after the parameterless constructor.
			return global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Unused, other.Unused);
		}

		public override string ToString()
		{
			// Prints the number in the current culture's format, so -3 shows as "Unused: -3".
			return "StartServerRequest" + ", Unused: " + Unused.ToString();
		}
	}
}
