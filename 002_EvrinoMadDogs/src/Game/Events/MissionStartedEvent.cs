using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;
using System;

namespace Evrino.MadDogs.Game.Events 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MissionStartedEvent : Evrino.MadDogs.Game.Events.IEvent, IEquatable<MissionStartedEvent>
	{
		public System.String MissionTemplateId { get; set; }
		public System.String MissionUniqueId { get; set; }
		public Int32 PlaycardCount { get; set; }
		public Int32 ItemsCount { get; set; }
		public System.String[] PlaycardTemplateIds { get; set; }
		public System.String[] ItemTemplateIds { get; set; }
		public System.String CarTemplateId { get; set; }
	
	
		public MissionStartedEvent() { }
		public MissionStartedEvent(System.String missionTemplateId, System.String missionUniqueId, Int32 playcardCount, Int32 itemsCount, System.String[] playcardTemplateIds, System.String[] itemTemplateIds, System.String carTemplateId) { this.MissionTemplateId = missionTemplateId; this.MissionUniqueId = missionUniqueId; this.PlaycardCount = playcardCount; this.ItemsCount = itemsCount; this.PlaycardTemplateIds = playcardTemplateIds; this.ItemTemplateIds = itemTemplateIds; this.CarTemplateId = carTemplateId; }
		public override Int32 GetHashCode() { return (this.MissionTemplateId == (default(System.String)) ? 0 : this.MissionTemplateId.GetHashCode()) + (this.MissionUniqueId == (default(System.String)) ? 0 : this.MissionUniqueId.GetHashCode()) + (this.PlaycardCount == (default(Int32)) ? 0 : this.PlaycardCount.GetHashCode()) + (this.ItemsCount == (default(Int32)) ? 0 : this.ItemsCount.GetHashCode()) + (this.PlaycardTemplateIds == (default(System.String[])) ? 0 : this.PlaycardTemplateIds.GetHashCode()) + (this.ItemTemplateIds == (default(System.String[])) ? 0 : this.ItemTemplateIds.GetHashCode()) + (this.CarTemplateId == (default(System.String)) ? 0 : this.CarTemplateId.GetHashCode()); }
		public override Boolean Equals(Object value) { return this.Equals(value as MissionStartedEvent); }
		public Boolean Equals(MissionStartedEvent other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.MissionTemplateId, other.MissionTemplateId) && object.Equals(this.MissionUniqueId, other.MissionUniqueId) && object.Equals(this.PlaycardCount, other.PlaycardCount) && object.Equals(this.ItemsCount, other.ItemsCount) && object.Equals(this.PlaycardTemplateIds, other.PlaycardTemplateIds) && object.Equals(this.ItemTemplateIds, other.ItemTemplateIds) && object.Equals(this.CarTemplateId, other.CarTemplateId); }
		public override String ToString() { return "MissionStartedEvent, MissionTemplateId: " + MissionTemplateId + ", MissionUniqueId: " + MissionUniqueId + ", PlaycardCount: " + PlaycardCount + ", ItemsCount: " + ItemsCount + ", PlaycardTemplateIds: " + (PlaycardTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(PlaycardTemplateIds, v => Convert.ToString(v)))) + ", ItemTemplateIds: " + (ItemTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(ItemTemplateIds, v => Convert.ToString(v)))) + ", CarTemplateId: " + CarTemplateId; }
	}
}
