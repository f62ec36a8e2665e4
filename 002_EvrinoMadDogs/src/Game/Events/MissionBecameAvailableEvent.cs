using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;
using System;

namespace Evrino.MadDogs.Game.Events 
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class MissionBecameAvailableEvent : Evrino.MadDogs.Game.Events.IEvent, IEquatable<MissionBecameAvailableEvent>
	{
		public System.String MissionTemplateId { get; set; }
	
	
		public MissionBecameAvailableEvent() { }
		public MissionBecameAvailableEvent(System.String missionTemplateId) { this.MissionTemplateId = missionTemplateId; }
		public override Int32 GetHashCode() { return this.MissionTemplateId == (default(System.String)) ? 0 : this.MissionTemplateId.GetHashCode(); }
		public override Boolean Equals(Object value) { return this.Equals(value as MissionBecameAvailableEvent); }
		public Boolean Equals(MissionBecameAvailableEvent other) { if (other == null) return false; else if (object.ReferenceEquals(this, other)) return true; else return object.Equals(this.MissionTemplateId, other.MissionTemplateId); }
		public override String ToString() { return "MissionBecameAvailableEvent, MissionTemplateId: " + MissionTemplateId; }
	}
}
