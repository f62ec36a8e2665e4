using System.CodeDom.Compiler;
using System;
using MediatR;
using Evrino.MadDogs.Server.Api.Channels.PlayerRoom;

namespace Evrino.MadDogs.Server.Api.Channels.PlayerRoom 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MissionRoomRequest : IRequest<Evrino.MadDogs.Server.Api.Channels.PlayerRoom.MissionRoomResponse>, IEquatable<MissionRoomRequest>
	{
		public Int32 Unused { get; set; }
	
	
		public MissionRoomRequest() { }
		public MissionRoomRequest(Int32 unused) { this.Unused = unused; }
		public override Int32 GetHashCode() { return this.Unused == (default(Int32)) ? 0 : this.Unused.GetHashCode(); }
		public override Boolean Equals(Object value) { return this.Equals(value as MissionRoomRequest); }
		public Boolean Equals(MissionRoomRequest other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.Unused, other.Unused); }
		public override String ToString() { return "MissionRoomRequest, Unused: " + Unused; }
	}
}
