/*
 * Packs one ServerInfo into a MediatR request whose handler must answer with a
 * JoinClusterResponse; equality, hash and text all come from Server.
 */
#region 'using' directives from custom code
#endregion
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
using MediatR;
using Evrino.MadDogs.Game.Events;
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class JoinClusterRequest : IRequest<JoinClusterResponse>, global::System.IEquatable<JoinClusterRequest>
	{
		public ServerInfo Server { get; set; }
		public JoinClusterRequest()
		{
		}

		public JoinClusterRequest(ServerInfo server)
		{
			this.Server = server;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// A null Server hashes to 0; otherwise the hash is Server's own, because XOR with 0
			// changes nothing.
			__h ^= this.Server == null ? 0 : this.Server.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as JoinClusterRequest);
		}

		public bool Equals(JoinClusterRequest other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// Requests are equal when both Servers are null or ServerInfo's Equals says they
			// match.
			return global::System.Collections.Generic.EqualityComparer<ServerInfo>.Default.Equals(this.Server, other.Server);
		}

		public override string ToString()
		{
			// A null Server prints as empty text after the label.
			return "JoinClusterRequest" + ", Server: " + (Server != null ? Server.ToString() : "");
		}
	}
}
