using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BuffAddedEvent : IEvent, IEquatable<BuffAddedEvent> {
		public string TemplateId {get;set;}
		public int ProcessId {get;set;}
		public long StartTime {get;set;}
		public long EndTime {get;set;}
		public BuffAddedEvent() {
		}
		public BuffAddedEvent(string templateId, int processId, long startTime, long endTime) {
			this.TemplateId = templateId;
			this.ProcessId = processId;
			this.StartTime = startTime;
			this.EndTime = endTime;
		}
		public override int GetHashCode() {
			return (TemplateId == null ? 0 : ((object)TemplateId).GetHashCode())
				+ (ProcessId == 0 ? 0 : ((object)ProcessId).GetHashCode())
				+ (StartTime == 0 ? 0 : ((object)StartTime).GetHashCode())
				+ (EndTime == 0 ? 0 : ((object)EndTime).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as BuffAddedEvent);
		}
		public bool Equals(BuffAddedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TemplateId, other.TemplateId)
				&& object.Equals(ProcessId, other.ProcessId)
				&& object.Equals(StartTime, other.StartTime)
				&& object.Equals(EndTime, other.EndTime);
		}
		public override string ToString() {
			return "BuffAddedEvent"
				+ ", TemplateId: " + TemplateId
				+ ", ProcessId: " + ProcessId
				+ ", StartTime: " + StartTime
				+ ", EndTime: " + EndTime;
		}
	}
}
