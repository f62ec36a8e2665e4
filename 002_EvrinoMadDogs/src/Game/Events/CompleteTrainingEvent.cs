using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class CompleteTrainingEvent : IEvent, IEquatable<CompleteTrainingEvent> {
		public int TrainingProcessId {get;set;}
		public int PlaycardItemId {get;set;}
		public string PlaycardTemplateId {get;set;}
		public int Experience {get;set;}
		public CompleteTrainingEvent() {
		}
		public CompleteTrainingEvent(int trainingProcessId, int playcardItemId, string playcardTemplateId, int experience) {
			this.TrainingProcessId = trainingProcessId;
			this.PlaycardItemId = playcardItemId;
			this.PlaycardTemplateId = playcardTemplateId;
			this.Experience = experience;
		}
		public override int GetHashCode() {
			return (TrainingProcessId == 0 ? 0 : ((object)TrainingProcessId).GetHashCode())
				+ (PlaycardItemId == 0 ? 0 : ((object)PlaycardItemId).GetHashCode())
				+ (PlaycardTemplateId == null ? 0 : ((object)PlaycardTemplateId).GetHashCode())
				+ (Experience == 0 ? 0 : ((object)Experience).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as CompleteTrainingEvent);
		}
		public bool Equals(CompleteTrainingEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TrainingProcessId, other.TrainingProcessId)
				&& object.Equals(PlaycardItemId, other.PlaycardItemId)
				&& object.Equals(PlaycardTemplateId, other.PlaycardTemplateId)
				&& object.Equals(Experience, other.Experience);
		}
		public override string ToString() {
			return "CompleteTrainingEvent"
				+ ", TrainingProcessId: " + TrainingProcessId
				+ ", PlaycardItemId: " + PlaycardItemId
				+ ", PlaycardTemplateId: " + PlaycardTemplateId
				+ ", Experience: " + Experience;
		}
	}
}
