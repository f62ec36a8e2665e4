#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class RoomsResponse : IResponse, System.IEquatable<RoomsResponse>
	{
		public System.Collections.ObjectModel.ReadOnlyCollection<RoomInfo> Rooms { get; set; }
		
		public RoomsResponse()
		{
		}
		
		public RoomsResponse(System.Collections.ObjectModel.ReadOnlyCollection<RoomInfo> rooms)
		{
			this.Rooms = rooms;
		}
		
		public override int GetHashCode()
		{
			return (this.Rooms == null ? 0 : this.Rooms.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as RoomsResponse);
		}
		
		public bool Equals(RoomsResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Rooms, other.Rooms);
		}
		
		public override string ToString()
		{
			return "RoomsResponse"
				+ ", Rooms: " + (this.Rooms?.ToString())
			;
		}
	}
}
