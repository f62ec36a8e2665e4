using System;

namespace Evrino.MadDogs.Game.Events {
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class SingleMissionStartedEvent: IEvent, IEquatable<SingleMissionStartedEvent> {
		public String TemplateId { get; set; }
		public String[] PlaycardTemplateIds { get; set; }
		public String[] ItemTemplateIds { get; set; }
		public String CarTemplateId { get; set; }
		public String ChapterId { get; set; }
		public Int32 PassedCount { get; set; }
		public String[] RequiredMissionTemplateIds { get; set; }

		public SingleMissionStartedEvent() {
		}

		public SingleMissionStartedEvent(String templateId, String[] playcardTemplateIds, String[] itemTemplateIds, String carTemplateId, String chapterId, Int32 passedCount, String[] requiredMissionTemplateIds) {
			this.TemplateId = templateId;
			this.PlaycardTemplateIds = playcardTemplateIds;
			this.ItemTemplateIds = itemTemplateIds;
			this.CarTemplateId = carTemplateId;
			this.ChapterId = chapterId;
			this.PassedCount = passedCount;
			this.RequiredMissionTemplateIds = requiredMissionTemplateIds;
		}

		public override Int32 GetHashCode() {
			return (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode())
				+ (this.PlaycardTemplateIds == null ? 0 : this.PlaycardTemplateIds.GetHashCode())
				+ (this.ItemTemplateIds == null ? 0 : this.ItemTemplateIds.GetHashCode())
				+ (this.CarTemplateId == null ? 0 : this.CarTemplateId.GetHashCode())
				+ (this.ChapterId == null ? 0 : this.ChapterId.GetHashCode())
				+ ((Int32)this.PassedCount)
				+ (this.RequiredMissionTemplateIds == null ? 0 : this.RequiredMissionTemplateIds.GetHashCode());
		}

		public override Boolean Equals(Object value) {
			return this.Equals(value as SingleMissionStartedEvent);
		}

		public Boolean Equals(SingleMissionStartedEvent other) {
			if(other == null) return false;
			if(Object.ReferenceEquals(this, other)) return true;

			return Object.Equals(this.TemplateId, other.TemplateId)
				&& Object.Equals(this.PlaycardTemplateIds, other.PlaycardTemplateIds)
				&& Object.Equals(this.ItemTemplateIds, other.ItemTemplateIds)
				&& Object.Equals(this.CarTemplateId, other.CarTemplateId)
				&& Object.Equals(this.ChapterId, other.ChapterId)
				&& Object.Equals(this.PassedCount, other.PassedCount)
				&& Object.Equals(this.RequiredMissionTemplateIds, other.RequiredMissionTemplateIds);
		}

		public override String ToString() {
			return "SingleMissionStartedEvent"
				+ ", TemplateId: " + this.TemplateId
				+ ", PlaycardTemplateIds: " + (this.PlaycardTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(this.PlaycardTemplateIds, (v) => Convert.ToString(v))))
				+ ", ItemTemplateIds: " + (this.ItemTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(this.ItemTemplateIds, (v) => Convert.ToString(v))))
				+ ", CarTemplateId: " + this.CarTemplateId
				+ ", ChapterId: " + this.ChapterId
				+ ", PassedCount: " + this.PassedCount
				+ ", RequiredMissionTemplateIds: " + (this.RequiredMissionTemplateIds == null ? "<null>" : String.Join(", ", Array.ConvertAll(this.RequiredMissionTemplateIds, (v) => Convert.ToString(v))));
		}
	}
}
