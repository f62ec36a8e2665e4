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
	public sealed class LeaveRoomRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.Channels.LeaveRoomResponse>, global::System.IEquatable<LeaveRoomRequest>
	{
		public global::System.String RoomId
		{ 
			get;
			set;
		}

		public LeaveRoomRequest() { }
		public LeaveRoomRequest(global::System.String roomid)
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
			return this.Equals(value as LeaveRoomRequest);
		}
		public bool Equals(LeaveRoomRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.RoomId, other.RoomId) &&
				true;
		}
		public override string ToString()
		{
			return "LeaveRoomRequest" + 
			", RoomId: " + RoomId;
		}
	}
#pragma warning restore 1591
}
