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
	public sealed class RoomStatusRequest : global::MediatR.IRequest<global::Evrino.MadDogs.Server.Api.SuccessResponse>, global::System.IEquatable<RoomStatusRequest>
	{
		public global::System.String RoomId
		{ 
			get;
			set;
		}

		public RoomStatusRequest() { }
		public RoomStatusRequest(global::System.String roomid)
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
			return this.Equals(value as RoomStatusRequest);
		}
		public bool Equals(RoomStatusRequest other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return
				object.Equals(this.RoomId, other.RoomId) &&
				true;
		}
		public override string ToString()
		{
			return "RoomStatusRequest" + 
			", RoomId: " + RoomId;
		}
	}
#pragma warning restore 1591
}
