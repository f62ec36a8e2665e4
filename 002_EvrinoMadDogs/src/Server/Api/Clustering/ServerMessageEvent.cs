/*
 * Event carrying a text message and a TimeSpan countdown, compared, hashed and printed from both.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
#region 'using' directives from custom code
#endregion
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ServerMessageEvent : IEvent, global::System.IEquatable<ServerMessageEvent>
	{
		public string Message { get; set; }
		
		public System.TimeSpan Countdown { get; set; }

		public ServerMessageEvent()
		{
		}

		public ServerMessageEvent(string message, TimeSpan countdown)
		{
			Message = message;
			Countdown = countdown;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null Message contributes 0 to the hash instead of throwing.
			__h ^= Message == null ? 0 : Message.GetHashCode();
			// A zero countdown adds 0; any other countdown adds its hash to the message part.
			__h += Countdown == default(TimeSpan) ? 0 : Countdown.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as ServerMessageEvent);
		}

		public bool Equals(ServerMessageEvent other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Both fields must match: strings by ordinal value, with two nulls equal, and
			// TimeSpans by tick count.
			return global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.Message, other.Message)
			&& global::System.Collections.Generic.EqualityComparer<TimeSpan>.Default.Equals(this.Countdown, other.Countdown);
		}

		public override string ToString()
		{
			// Concatenation turns a null Message into empty text; TimeSpan prints as hh:mm:ss, so
			// 30 seconds shows as 00:00:30.
			return "ServerMessageEvent" + ", Message: " + Message + ", Countdown: " + Countdown.ToString();
		}
	}
}
