/*
 * Response pairing a list of ServerInfo with a ServerMode; equality and hashing combine both
 * fields.
 */
#pragma warning disable 1591  // disable warning for missing xml comments
#pragma warning disable 612   // disable warning for obsolete elements
using System;
using System.Collections.Generic;
#region 'using' directives from custom code
#endregion
// don't rename namespace, should match file path
namespace Evrino.MadDogs.Server.Api.Clustering
{
	[global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class JoinClusterResponse : IResponse, IEquatable<JoinClusterResponse>
	{
		public List<ServerInfo> Servers { get; set; }
		
		public ServerMode Mode { get; set; }

		public JoinClusterResponse()
		{
		}

		public JoinClusterResponse(List<ServerInfo> servers, ServerMode mode)
		{
			Servers = servers;
			Mode = mode;
		}

		public override int GetHashCode()
		{
			var __h = 0;
			// List<T> keeps object's GetHashCode, so this part follows the list instance rather
			// than the servers it holds.
			__h ^= Servers == null ? 0 : Servers.GetHashCode();
			// A Mode whose numeric value is 0 adds nothing; any other mode adds its hash to the
			// list part.
			__h += (int)Mode == 0 ? 0 : Mode.GetHashCode();
			return __h;
		}

		public override bool Equals(object value)
		{
			return this.Equals(value as JoinClusterResponse);
		}

		public bool Equals(JoinClusterResponse other)
		{
			if (other == null) return false; if (ReferenceEquals(this, other)) return true;
			// For List<T> the default comparer uses reference equality, so two responses built
			// with separate lists of the same servers compare unequal.
			return global::System.Collections.Generic.EqualityComparer<List<ServerInfo>>.Default.Equals(this.Servers, other.Servers)
			&& global::System.Collections.Generic.EqualityComparer<ServerMode>.Default.Equals(this.Mode, other.Mode);
		}

		public override string ToString()
		{
			// List<T>.ToString prints the list's type name, not its servers; a null list prints as
			// empty text.
			return "JoinClusterResponse" + ", Servers: " + (Servers != null ? Servers.ToString() : "") + ", Mode: " + Mode.ToString();
		}
	}
}
