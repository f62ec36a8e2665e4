#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class RoomInfo : System.IEquatable<RoomInfo>
	{
		public string Id { get; set; }
		
		public string Type { get; set; }
		
		public string Description { get; set; }
		
		public System.Collections.ObjectModel.ReadOnlyCollection<string> ConnectedAccountIds { get; set; }
		
		public bool IsDestroyed { get; set; }
		
		public bool IsRemote { get; set; }
		
		public RoomInfo()
		{
		}
		
		public RoomInfo(string id, string type, string description, System.Collections.ObjectModel.ReadOnlyCollection<string> connectedaccountids, bool isdestroyed, bool isremote)
		{
			this.Id = id;
			this.Type = type;
			this.Description = description;
			this.ConnectedAccountIds = connectedaccountids;
			this.IsDestroyed = isdestroyed;
			this.IsRemote = isremote;
		}
		
		public override int GetHashCode()
		{
			return (this.Id == null ? 0 : this.Id.GetHashCode())
				+ (this.Type == null ? 0 : this.Type.GetHashCode())
				+ (this.Description == null ? 0 : this.Description.GetHashCode())
				+ (this.ConnectedAccountIds == null ? 0 : this.ConnectedAccountIds.GetHashCode())
				+ (!this.IsDestroyed ? 0 : this.IsDestroyed.GetHashCode())
				+ (!this.IsRemote ? 0 : this.IsRemote.GetHashCode())
			;
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as RoomInfo);
		}
		
		public bool Equals(RoomInfo other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Id, other.Id)
				&& System.Object.Equals(this.Type, other.Type)
				&& System.Object.Equals(this.Description, other.Description)
				&& System.Object.Equals(this.ConnectedAccountIds, other.ConnectedAccountIds)
				&& System.Object.Equals(this.IsDestroyed, other.IsDestroyed)
				&& System.Object.Equals(this.IsRemote, other.IsRemote)
			;
		}
		
		public override string ToString()
		{
			return "RoomInfo"
				+ ", Id: " + this.Id
				+ ", Type: " + this.Type
				+ ", Description: " + this.Description
				+ ", ConnectedAccountIds: " + (this.ConnectedAccountIds?.ToString())
				+ ", IsDestroyed: " + this.IsDestroyed
				+ ", IsRemote: " + this.IsRemote
			;
		}
	}
}
