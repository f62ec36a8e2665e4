/*
 * Describes one server by id, URL, roles and a timestamp, serialized by data contract under the
 * short JSON keys "id", "url", "rl" and "ts".
 */
using System.Security;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Clustering
{
	#pragma warning disable 1591

	[DataContract]
	public sealed class ServerInfo
	{
		[DataMember(Name = "id")]
		public global::System.String ServerId
		{ 
			get;
			set;
		}
		[DataMember(Name = "url")]
		public global::System.Uri Location
		{ 
			get;
			set;
		}
		[DataMember(Name = "rl")]
		public global::Evrino.MadDogs.Server.ServerRole Roles
		{ 
			get;
			set;
		}
		[DataMember(Name = "ts")]
		public global::System.DateTime Timestamp
		{ 
			get;
			set;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy: the ServerId string and the Uri are shared with
		/// the original, while the DateTime is copied by value.
		/// </summary>
		public global::Evrino.MadDogs.Server.Api.Clustering.ServerInfo Clone()
		{
			return (global::Evrino.MadDogs.Server.Api.Clustering.ServerInfo)this.MemberwiseClone();
		}
		public override string ToString()
		{
			return string.Format("{0}, roles: {1}, url: {2}", this.ServerId, this.Roles, this.Location);
		}
	}
#pragma warning restore 1591
}
