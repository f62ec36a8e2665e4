/*
 * MediatR request carrying a message and a TimeSpan countdown, answered by a ServerModeResponse;
 * equality, hash and text use both fields.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
using MediatR;
#region 'using' directives from custom code
#endregion
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ShutdownServerRequest : IRequest<ServerModeResponse>, global::System.IEquatable<ShutdownServerRequest>
	{
		public string Message { get; set; }
		
		public System.TimeSpan Countdown { get; set; }

		public ShutdownServerRequest()
		{
		}

		public ShutdownServerRequest(string message, TimeSpan countdown)
		{
			Message = message;
			Countdown = countdown;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null Message adds 0, so requests without text still hash.
			__h ^= Message == null ? 0 : Message.GetHashCode();
			// The default TimeSpan, zero, adds 0; other countdowns add their hash, so 10 seconds
			// and 20 seconds give different sums for the same Message.
			__h += Countdown == default(TimeSpan) ? 0 : Countdown.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as ShutdownServerRequest);
		}

		public bool Equals(ShutdownServerRequest other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Both must match: Message by ordinal string value, with two nulls equal, and
			// Countdown by ticks.
			return global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.Message, other.Message)
			&& global::System.Collections.Generic.EqualityComparer<TimeSpan>.Default.Equals(this.Countdown, other.Countdown);
		}

		public override string ToString()
		{
			// A null Message prints as empty text; the countdown uses TimeSpan's hh:mm:ss form.
			return "ShutdownServerRequest" + ", Message: " + Message + ", Countdown: " + Countdown.ToString();
		}
	}
}
