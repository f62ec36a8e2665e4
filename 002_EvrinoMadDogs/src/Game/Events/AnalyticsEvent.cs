using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class AnalyticsEvent : IEvent, IEquatable<AnalyticsEvent> {
		public string AnalyticsTrackerId {get;set;}
		public string EventName {get;set;}
		public int Value {get;set;}
		public AnalyticsEvent() {
		}
		public AnalyticsEvent(string analyticsTrackerId, string eventName, int value) {
			this.AnalyticsTrackerId = analyticsTrackerId;
			this.EventName = eventName;
			this.Value = value;
		}
		public override int GetHashCode() {
			return (AnalyticsTrackerId == null ? 0 : ((object)AnalyticsTrackerId).GetHashCode())
				+ (EventName == null ? 0 : ((object)EventName).GetHashCode())
				+ (Value == 0 ? 0 : ((object)Value).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as AnalyticsEvent);
		}
		public bool Equals(AnalyticsEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(AnalyticsTrackerId, other.AnalyticsTrackerId)
				&& object.Equals(EventName, other.EventName)
				&& object.Equals(Value, other.Value);
		}
		public override string ToString() {
			return "AnalyticsEvent"
				+ ", AnalyticsTrackerId: " + AnalyticsTrackerId
				+ ", EventName: " + EventName
				+ ", Value: " + Value;
		}
	}
}
