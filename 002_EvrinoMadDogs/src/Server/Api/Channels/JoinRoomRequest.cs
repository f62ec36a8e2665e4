using System.Security;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using MediatR;

namespace Evrino.MadDogs.Server.Api.Channels
{
	#pragma warning disable 1591

	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class JoinRoomRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.Channels.JoinRoomResponse>, global::System.IEquatable<JoinRoomRequest>
	{
		public global::System.String RoomId
		{ 
			get;
			set;
		}

		public JoinRoomRequest() { }
		public JoinRoomRequest(global::System.String roomid)
		{
			RoomId = roomid;
		}
		public override int GetHashCode()
		{
			return 
			(this.RoomId == null ? 0 : this.RoomId.GetHashCode()) + 0
			;
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as JoinRoomRequest);
		}
		public bool Equals(JoinRoomRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.RoomId, other.RoomId) &&
				true;
		}
		public override string ToString()
		{
			return "JoinRoomRequest" + 
			", RoomId: " + RoomId;
		}
	}
#pragma warning restore 1591
}
