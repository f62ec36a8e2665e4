using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class StartTrainingEvent : IEvent, IEquatable<StartTrainingEvent>, ITrackedEvent {
		public int PlaycardItemId {get;set;}
		public string PlaycardTemplateId {get;set;}
		public bool IsAdvertisement {get;set;}
		public int ExpectedExperience {get;set;}
		public int TrainingProcessId {get;set;}
		public long StartTime {get;set;}
		public long EndTime {get;set;}
		public long Duration {get;set;}
		public StartTrainingEvent() {
		}
		public StartTrainingEvent(int playcardItemId, string playcardTemplateId, bool isAdvertisement, int expectedExperience, int trainingProcessId, long startTime, long endTime, long duration) {
			this.PlaycardItemId = playcardItemId;
			this.PlaycardTemplateId = playcardTemplateId;
			this.IsAdvertisement = isAdvertisement;
			this.ExpectedExperience = expectedExperience;
			this.TrainingProcessId = trainingProcessId;
			this.StartTime = startTime;
			this.EndTime = endTime;
			this.Duration = duration;
		}
		public override int GetHashCode() {
			return (PlaycardItemId == 0 ? 0 : ((object)PlaycardItemId).GetHashCode())
				+ (PlaycardTemplateId == null ? 0 : ((object)PlaycardTemplateId).GetHashCode())
				+ (IsAdvertisement == false ? 0 : ((object)IsAdvertisement).GetHashCode())
				+ (ExpectedExperience == 0 ? 0 : ((object)ExpectedExperience).GetHashCode())
				+ (TrainingProcessId == 0 ? 0 : ((object)TrainingProcessId).GetHashCode())
				+ (StartTime == 0 ? 0 : ((object)StartTime).GetHashCode())
				+ (EndTime == 0 ? 0 : ((object)EndTime).GetHashCode())
				+ (Duration == 0 ? 0 : ((object)Duration).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as StartTrainingEvent);
		}
		public bool Equals(StartTrainingEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(PlaycardItemId, other.PlaycardItemId)
				&& object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
				&& object.Equals(IsAdvertisement, other.IsAdvertisement)
				&& object.Equals(ExpectedExperience, other.ExpectedExperience)
				&& object.Equals(TrainingProcessId, other.TrainingProcessId)
				&& object.Equals(StartTime, other.StartTime)
				&& object.Equals(EndTime, other.EndTime)
				&& object.Equals(Duration, other.Duration);
		}
		public override string ToString() {
			return "StartTrainingEvent"
				+ ", PlaycardItemId: " + PlaycardItemId
				+ ", PlaycardTemplateId: " + PlaycardTemplateId
				+ ", IsAdvertisement: " + IsAdvertisement
				+ ", ExpectedExperience: " + ExpectedExperience
				+ ", TrainingProcessId: " + TrainingProcessId
				+ ", StartTime: " + StartTime
				+ ", EndTime: " + EndTime
				+ ", Duration: " + Duration;
		}
	}
}
