using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemHasBrokenEvent : System.IEquatable<ItemHasBrokenEvent>, IEvent
	{
		public int ItemId { get; set; }
		public string ItemTemplateId { get; set; }

		public ItemHasBrokenEvent() { }

		public ItemHasBrokenEvent(int itemId, string itemTemplateId)
		{
			this.ItemId = itemId;
			this.ItemTemplateId = itemTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( ItemId == 0 ? 0 : ItemId.GetHashCode() ) + ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemHasBrokenEvent);
		}
		public bool Equals(ItemHasBrokenEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemId, other.ItemId) && System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId);
		}
		public override string ToString()
		{
			return $"ItemHasBrokenEvent, ItemId: {ItemId}, ItemTemplateId: {ItemTemplateId}";
		}
	}
}
