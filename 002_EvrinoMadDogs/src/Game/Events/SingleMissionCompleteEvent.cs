using System;

namespace Evrino.MadDogs.Game.Events {
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SingleMissionCompleteEvent: IEvent, IEquatable<SingleMissionCompleteEvent>, ITrackedEvent {
		public String TemplateId { get; set; }
		public String ChapterId { get; set; }
		public Int32 PassedCount { get; set; }
		public String[] RequiredMissionTemplateIds { get; set; }

		public SingleMissionCompleteEvent() {
		}

		public SingleMissionCompleteEvent(String templateId, String chapterId, Int32 passedCount, String[] requiredMissionTemplateIds) {
			this.TemplateId = templateId;
			this.ChapterId = chapterId;
			this.PassedCount = passedCount;
			this.RequiredMissionTemplateIds = requiredMissionTemplateIds;
		}

		public override Int32 GetHashCode() {
			return (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode())
				+ (this.ChapterId == null ? 0 : this.ChapterId.GetHashCode())
				+ ((Int32)this.PassedCount)
				+ (this.RequiredMissionTemplateIds == null ? 0 : this.RequiredMissionTemplateIds.GetHashCode());
		}

		public override Boolean Equals(Object value) {
			return this.Equals(value as SingleMissionCompleteEvent);
		}

		public Boolean Equals(SingleMissionCompleteEvent other) {
			if(other == null) return false;
			if(Object.ReferenceEquals(this, other)) return true;

			return Object.Equals(this.TemplateId, other.TemplateId)
				&& Object.Equals(this.ChapterId, other.ChapterId)
				&& Object.Equals(this.PassedCount, other.PassedCount)
				&& Object.Equals(this.RequiredMissionTemplateIds, other.RequiredMissionTemplateIds);
		}

		public override String ToString() {
			return "SingleMissionCompleteEvent"
				+ ", TemplateId: " + this.TemplateId
				+ ", ChapterId: " + this.ChapterId
				+ ", PassedCount: " + this.PassedCount
				+ ", RequiredMissionTemplateIds: " + (this.RequiredMissionTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(this.RequiredMissionTemplateIds, (v) => Convert.ToString(v))));
		}
	}
}
