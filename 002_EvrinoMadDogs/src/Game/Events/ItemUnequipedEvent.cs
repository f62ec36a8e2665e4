using System.CodeDom.Compiler;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemUnequipedEvent : System.IEquatable<ItemUnequipedEvent>, IEvent
	{
		public int ItemId { get; set; }
		public string ItemTemplateId { get; set; }
		public ItemSlot ItemSlot { get; set; }
		public int PlaycardItemId { get; set; }
		public string PlaycardTemplateId { get; set; }

		public ItemUnequipedEvent() { }

		public ItemUnequipedEvent(int itemId, string itemTemplateId, ItemSlot itemSlot, int playcardItemId, string playcardTemplateId)
		{
			this.ItemId = itemId;
			this.ItemTemplateId = itemTemplateId;
			this.ItemSlot = itemSlot;
			this.PlaycardItemId = playcardItemId;
			this.PlaycardTemplateId = playcardTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( ItemId == 0 ? 0 : ItemId.GetHashCode() ) + ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() ) + ( ItemSlot == 0 ? 0 : ItemSlot.GetHashCode() ) + ( PlaycardItemId == 0 ? 0 : PlaycardItemId.GetHashCode() ) + ( PlaycardTemplateId == null ? 0 : PlaycardTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemUnequipedEvent);
		}
		public bool Equals(ItemUnequipedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemId, other.ItemId) && System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId) && System.Object.Equals(this.ItemSlot, other.ItemSlot) && System.Object.Equals(this.PlaycardItemId, other.PlaycardItemId) && System.Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId);
		}
		public override string ToString()
		{
			return $"ItemUnequipedEvent, ItemId: {ItemId}, ItemTemplateId: {ItemTemplateId}, ItemSlot: {ItemSlot}, PlaycardItemId: {PlaycardItemId}, PlaycardTemplateId: {PlaycardTemplateId}";
		}
	}
}
