using Evrino.MadDogs.GameParameters;
using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class UpgradeTokenAppliedEvent : IEvent, IEquatable<UpgradeTokenAppliedEvent> {
		public string TemplateId {get;set;}
		public ItemType TargetItemType {get;set;}
		public int TargetLevel {get;set;}
		public string TargetTemplateId {get;set;}
		public int TargetOriginalLevel {get;set;}
		public int TargetNewLevel {get;set;}
		public UpgradeTokenAppliedEvent() {
		}
		public UpgradeTokenAppliedEvent(string templateId, ItemType targetItemType, int targetLevel, string targetTemplateId, int targetOriginalLevel, int targetNewLevel) {
			this.TemplateId = templateId;
			this.TargetItemType = targetItemType;
			this.TargetLevel = targetLevel;
			this.TargetTemplateId = targetTemplateId;
			this.TargetOriginalLevel = targetOriginalLevel;
			this.TargetNewLevel = targetNewLevel;
		}
		public override int GetHashCode() {
			return (TemplateId == null ? 0 : ((object)TemplateId).GetHashCode())
				+ ((int)TargetItemType == 0 ? 0 : ((object)TargetItemType).GetHashCode())
				+ (TargetLevel == 0 ? 0 : ((object)TargetLevel).GetHashCode())
				+ (TargetTemplateId == null ? 0 : ((object)TargetTemplateId).GetHashCode())
				+ (TargetOriginalLevel == 0 ? 0 : ((object)TargetOriginalLevel).GetHashCode())
				+ (TargetNewLevel == 0 ? 0 : ((object)TargetNewLevel).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as UpgradeTokenAppliedEvent);
		}
		public bool Equals(UpgradeTokenAppliedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(TemplateId, other.TemplateId)
				&& object.Equals(TargetItemType, other.TargetItemType)
				&& object.Equals(TargetLevel, other.TargetLevel)
				&& object.Equals(TargetTemplateId, other.TargetTemplateId)
				&& object.Equals(TargetOriginalLevel, other.TargetOriginalLevel)
				&& object.Equals(TargetNewLevel, other.TargetNewLevel);
		}
		public override string ToString() {
			return "UpgradeTokenAppliedEvent"
				+ ", TemplateId: " + TemplateId
				+ ", TargetItemType: " + TargetItemType
				+ ", TargetLevel: " + TargetLevel
				+ ", TargetTemplateId: " + TargetTemplateId
				+ ", TargetOriginalLevel: " + TargetOriginalLevel
				+ ", TargetNewLevel: " + TargetNewLevel;
		}
	}
}
