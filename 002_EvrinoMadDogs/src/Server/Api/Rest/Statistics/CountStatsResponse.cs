/*
 * Response holding one long counter, compared and hashed by its value.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
#region 'using' directives from custom code
#endregion
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Rest.Statistics
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class CountStatsResponse : IResponse, IEquatable<CountStatsResponse>
	{
		public long counter { get; set; }
		public CountStatsResponse()
		{
		}

		public CountStatsResponse(long counter)
		{
			this.counter = counter;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A long's hash XORs its low and high 32 bits, so 1 hashes to 1 and 2^32 also hashes
			// to 1; Equals below still tells them apart.
			__h ^= counter == 0L ? 0 : counter.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as CountStatsResponse);
		}

		public bool Equals(CountStatsResponse other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Value comparison on the long, so two responses with counter 7 are equal even as
			// separate instances.
			return global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(this.counter, other.counter);
		}

		public override string ToString()
		{
			// The counter prints in the current culture's format.
			return "CountStatsResponse" + ", counter: " + counter.ToString();
		}
	}
}
