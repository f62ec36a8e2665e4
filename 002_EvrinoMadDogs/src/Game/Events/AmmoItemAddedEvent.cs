using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class AmmoItemAddedEvent : IEvent, IEquatable<AmmoItemAddedEvent> {
		public string ItemTemplateId {get;set;}
		public AmmoItemAddedEvent() {
		}
		public AmmoItemAddedEvent(string itemTemplateId) {
			this.ItemTemplateId = itemTemplateId;
		}
		public override int GetHashCode() {
			return (ItemTemplateId == null ? 0 : ((object)ItemTemplateId).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as AmmoItemAddedEvent);
		}
		public bool Equals(AmmoItemAddedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(ItemTemplateId, other.ItemTemplateId);
		}
		public override string ToString() {
			return "AmmoItemAddedEvent"
				+ ", ItemTemplateId: " + ItemTemplateId;
		}
	}
}
