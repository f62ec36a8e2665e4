using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class LocationUnlockedEvent : IEvent, IEquatable<LocationUnlockedEvent>, ITrackedEvent {
		public string LocationId {get;set;}
		public LocationUnlockedEvent() {
		}
		public LocationUnlockedEvent(string locationId) {
			this.LocationId = locationId;
		}
		public override int GetHashCode() {
			return (LocationId == null ? 0 : ((object)LocationId).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as LocationUnlockedEvent);
		}
		public bool Equals(LocationUnlockedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(LocationId, other.LocationId);
		}
		public override string ToString() {
			return "LocationUnlockedEvent"
				+ ", LocationId: " + LocationId;
		}
	}
}
