using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidCompletedEvent : IEvent, IEquatable<RaidCompletedEvent>, ITrackedEvent {
		public string LocationId {get;set;}
		public string RaidTypeId {get;set;}
		public int RaidProcessId {get;set;}
		public long StartTime {get;set;}
		public long EndTime {get;set;}
		public long Duration {get;set;}
		public ItemsWithQuantity Reward {get;set;}
		public RaidCompletedEvent() {
		}
		public RaidCompletedEvent(string locationId, string raidTypeId, int raidProcessId, long startTime, long endTime, long duration, ItemsWithQuantity reward) {
			this.LocationId = locationId;
			this.RaidTypeId = raidTypeId;
			this.RaidProcessId = raidProcessId;
			this.StartTime = startTime;
			this.EndTime = endTime;
			this.Duration = duration;
			this.Reward = reward;
		}
		public override int GetHashCode() {
			return (LocationId == null ? 0 : ((object)LocationId).GetHashCode())
				+ (RaidTypeId == null ? 0 : ((object)RaidTypeId).GetHashCode())
				+ (RaidProcessId == 0 ? 0 : ((object)RaidProcessId).GetHashCode())
				+ (StartTime == 0 ? 0 : ((object)StartTime).GetHashCode())
				+ (EndTime == 0 ? 0 : ((object)EndTime).GetHashCode())
				+ (Duration == 0 ? 0 : ((object)Duration).GetHashCode())
				+ (Reward == null ? 0 : Reward.GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as RaidCompletedEvent);
		}
		public bool Equals(RaidCompletedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(LocationId, other.LocationId)
				&& object.Equals(RaidTypeId, other.RaidTypeId)
				&& object.Equals(RaidProcessId, other.RaidProcessId)
				&& object.Equals(StartTime, other.StartTime)
				&& object.Equals(EndTime, other.EndTime)
				&& object.Equals(Duration, other.Duration)
				&& object.Equals(Reward, other.Reward);
		}
		public override string ToString() {
			return "RaidCompletedEvent"
				+ ", LocationId: " + LocationId
				+ ", RaidTypeId: " + RaidTypeId
				+ ", RaidProcessId: " + RaidProcessId
				+ ", StartTime: " + StartTime
				+ ", EndTime: " + EndTime
				+ ", Duration: " + Duration
				+ ", Reward: " + Reward;
		}
	}
}
