/*
 * Carries one ServerInfo as an event payload, with equality, hashing and text taken from that one
 * Server property alone.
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
	public sealed class ClusterServerRemovedEvent : IEvent, global::System.IEquatable<ClusterServerRemovedEvent>
	{
		public ServerInfo Server { get; set; }
		public ClusterServerRemovedEvent()
		{
		}

		public ClusterServerRemovedEvent(ServerInfo server)
		{
			this.Server = server;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// The hash is 0 for a null Server and otherwise exactly Server's hash, which keeps it
			// in step with Equals.
			__h ^= this.Server == null ? 0 : this.Server.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			// The as cast maps null and any other type to null, which the typed overload rejects.
			return this.Equals(value as ClusterServerRemovedEvent);
		}

		public bool Equals(ClusterServerRemovedEvent other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Two null Servers compare equal; otherwise ServerInfo's own Equals decides.
			return global::System.Collections.Generic.EqualityComparer<ServerInfo>.Default.Equals(this.Server, other.Server);
		}

		public override string ToString()
		{
			// A null Server leaves the text after "Server: " empty instead of throwing.
			return "ClusterServerRemovedEvent" + ", Server: " + (Server != null ? Server.ToString() : "");
		}
	}
}
