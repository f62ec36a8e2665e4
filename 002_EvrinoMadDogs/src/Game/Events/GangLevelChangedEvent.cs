using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class GangLevelChangedEvent : IEvent, IEquatable<GangLevelChangedEvent>, ITrackedEvent {
		public int PreviousGangLevel {get;set;}
		public int GangLevel {get;set;}
		public GangLevelChangedEvent() {
		}
		public GangLevelChangedEvent(int previousGangLevel, int gangLevel) {
			this.PreviousGangLevel = previousGangLevel;
			this.GangLevel = gangLevel;
		}
		public override int GetHashCode() {
			return (PreviousGangLevel == 0 ? 0 : ((object)PreviousGangLevel).GetHashCode())
				+ (GangLevel == 0 ? 0 : ((object)GangLevel).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as GangLevelChangedEvent);
		}
		public bool Equals(GangLevelChangedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(PreviousGangLevel, other.PreviousGangLevel)
				&& object.Equals(GangLevel, other.GangLevel);
		}
		public override string ToString() {
			return "GangLevelChangedEvent"
				+ ", PreviousGangLevel: " + PreviousGangLevel
				+ ", GangLevel: " + GangLevel;
		}
	}
}
