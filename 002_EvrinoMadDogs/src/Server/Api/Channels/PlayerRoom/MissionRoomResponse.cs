using System.CodeDom.Compiler;
using System;
using Evrino.MadDogs.Server.Api.Channels.PlayerRoom;

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MissionRoomResponse : Evrino.MadDogs.Server.Api.IResponse, IEquatable<MissionRoomResponse>
	{
		public System.String RoomId { get; set; }
	
	
		public MissionRoomResponse() { }
		public MissionRoomResponse(System.String roomid) { this.RoomId = roomid; }
		public override Int32 GetHashCode() { return this.RoomId == (default(System.String)) ? 0 : this.RoomId.GetHashCode(); }
		public override Boolean Equals(Object value) { return this.Equals(value as MissionRoomResponse); }
		public Boolean Equals(MissionRoomResponse other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.RoomId, other.RoomId); }
		public override String ToString() { return "MissionRoomResponse, RoomId: " + RoomId; }
	}
}
