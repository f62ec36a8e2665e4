using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;
using System;

namespace Evrino.MadDogs.Game.Events 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MissionCancelledEvent : Evrino.MadDogs.Game.Events.IEvent, IEquatable<MissionCancelledEvent>
	{
		public System.String MissionTemplateId { get; set; }
		public System.String MissionUniqueId { get; set; }
	
	
		public MissionCancelledEvent() { }
		public MissionCancelledEvent(System.String missionTemplateId, System.String missionUniqueId) { this.MissionTemplateId = missionTemplateId; this.MissionUniqueId = missionUniqueId; }
		public override Int32 GetHashCode() { return (this.MissionTemplateId == (default(System.String)) ? 0 : this.MissionTemplateId.GetHashCode()) + (this.MissionUniqueId == (default(System.String)) ? 0 : this.MissionUniqueId.GetHashCode()); }
		public override Boolean Equals(Object value) { return this.Equals(value as MissionCancelledEvent); }
		public Boolean Equals(MissionCancelledEvent other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.MissionTemplateId, other.MissionTemplateId) && object.Equals(this.MissionUniqueId, other.MissionUniqueId); }
		public override String ToString() { return "MissionCancelledEvent, MissionTemplateId: " + MissionTemplateId + ", MissionUniqueId: " + MissionUniqueId; }
	}
}
