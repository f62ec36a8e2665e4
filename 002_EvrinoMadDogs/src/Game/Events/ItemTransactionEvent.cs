using MediatR;
using System;
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ItemTransactionEvent : IEvent, IEquatable<ItemTransactionEvent> {
		public string Origin {get;set;}
		public string ItemChangesString {get;set;}
		public ItemTransactionEvent() {
		}
		public ItemTransactionEvent(string origin, string itemChangesString) {
			this.Origin = origin;
			this.ItemChangesString = itemChangesString;
		}
		public override int GetHashCode() {
			return (Origin == null ? 0 : ((object)Origin).GetHashCode())
				+ (ItemChangesString == null ? 0 : ((object)ItemChangesString).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as ItemTransactionEvent);
		}
		public bool Equals(ItemTransactionEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(Origin, other.Origin)
				&& object.Equals(ItemChangesString, other.ItemChangesString);
		}
		public override string ToString() {
			return "ItemTransactionEvent"
				+ ", Origin: " + Origin
				+ ", ItemChangesString: " + ItemChangesString;
		}
	}
}
