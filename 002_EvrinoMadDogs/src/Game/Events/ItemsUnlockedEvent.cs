using MediatR;
using System;
using System.CodeDom.Compiler;
using System.Linq;
namespace Evrino.MadDogs.Game.Events {
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class ItemsUnlockedEvent : IEvent, IEquatable<ItemsUnlockedEvent> {
		public string[] ItemTemplateIds {get;set;}
		public ItemsUnlockedEvent() {
		}
		public ItemsUnlockedEvent(string[] itemTemplateIds) {
			this.ItemTemplateIds = itemTemplateIds;
		}
		public override int GetHashCode() {
			return (ItemTemplateIds == null ? 0 : ((object)ItemTemplateIds).GetHashCode());
		}
		public override bool Equals(object value) {
			return Equals(value as ItemsUnlockedEvent);
		}
		public bool Equals(ItemsUnlockedEvent other) {
			if (other == null) return false; else if ((object)this == (object)other) return true; else return object.Equals(ItemTemplateIds, other.ItemTemplateIds);
		}
		public override string ToString() {
			return "ItemsUnlockedEvent"
				+ ", ItemTemplateIds: " + (ItemTemplateIds != null ? string.Join(", ", Array.ConvertAll(ItemTemplateIds, (v) => Convert.ToString(v))) : "<null>");
		}
	}
}
