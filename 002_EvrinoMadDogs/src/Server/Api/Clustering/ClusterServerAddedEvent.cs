/*
 * Carries one ServerInfo as an event payload; equality, the hash and the text form all come from
 * the single Server property, which may be null.
 */
#region 'using' directives from custom code
#endregion
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Game.Events;
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ClusterServerAddedEvent : IEvent, global::System.IEquatable<ClusterServerAddedEvent>
	{
		public ServerInfo Server { get; set; }
		public ClusterServerAddedEvent()
		{
		}

		public ClusterServerAddedEvent(ServerInfo server)
		{
			this.Server = server;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null Server adds 0, and XOR with the starting 0 leaves any other hash unchanged,
			// so equal Servers give equal hashes.
			__h ^= this.Server == null ? 0 : this.Server.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			// A null argument or one of another type becomes null through the as cast, and the
			// typed overload then returns false.
			return this.Equals(value as ClusterServerAddedEvent);
		}

		public bool Equals(ClusterServerAddedEvent other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// The default comparer treats two null Servers as equal and otherwise defers to
			// ServerInfo's own Equals.
			return global::System.Collections.Generic.EqualityComparer<ServerInfo>.Default.Equals(this.Server, other.Server);
		}

		public override string ToString()
		{
			return "ClusterServerAddedEvent" + ", Server: " + (Server != null ? Server.ToString() : "");
		}
	}
}
