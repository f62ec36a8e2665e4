using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BuffCancelledEvent : IEvent, IEquatable<BuffCancelledEvent> {
		public string TemplateId {get;set;}
		public int ProcessId {get;set;}
		public long StartTime {get;set;}
		public long EndTime {get;set;}
		public long CurrentTime {get;set;}
		public long OldEndTime {get;set;}
		public BuffCancelledEvent() {
		}
		public BuffCancelledEvent(string templateId, int processId, long startTime, long endTime, long currentTime, long oldEndTime) {
			this.TemplateId = templateId;
			this.ProcessId = processId;
			this.StartTime = startTime;
			this.EndTime = endTime;
			this.CurrentTime = currentTime;
			this.OldEndTime = oldEndTime;
		}
		public override int GetHashCode() {
			return (TemplateId == null ? 0 : ((object)TemplateId).GetHashCode())
				+ (ProcessId == 0 ? 0 : ((object)ProcessId).GetHashCode())
				+ (StartTime == 0 ? 0 : ((object)StartTime).GetHashCode())
				+ (EndTime == 0 ? 0 : ((object)EndTime).GetHashCode())
				+ (CurrentTime == 0 ? 0 : ((object)CurrentTime).GetHashCode())
				+ (OldEndTime == 0 ? 0 : ((object)OldEndTime).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as BuffCancelledEvent);
		}
		public bool Equals(BuffCancelledEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TemplateId, other.TemplateId)
				&& object.Equals(ProcessId, other.ProcessId)
				&& object.Equals(StartTime, other.StartTime)
				&& object.Equals(EndTime, other.EndTime)
				&& object.Equals(CurrentTime, other.CurrentTime)
				&& object.Equals(OldEndTime, other.OldEndTime);
		}
		public override string ToString() {
			return "BuffCancelledEvent"
				+ ", TemplateId: " + TemplateId
				+ ", ProcessId: " + ProcessId
				+ ", StartTime: " + StartTime
				+ ", EndTime: " + EndTime
				+ ", CurrentTime: " + CurrentTime
				+ ", OldEndTime: " + OldEndTime;
		}
	}
}
