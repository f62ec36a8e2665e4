using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemWasSoldEvent : System.IEquatable<ItemWasSoldEvent>, IEvent
	{
		public int ItemId { get; set; }
		public string ItemTemplateId { get; set; }
		public int Count { get; set; }
		public string SellingPriceItemTemplateId { get; set; }
		public int SellingPrice { get; set; }

		public ItemWasSoldEvent() { }

		public ItemWasSoldEvent(int itemId, string itemTemplateId, int count, string sellingPriceItemTemplateId, int sellingPrice)
		{
			this.ItemId = itemId;
			this.ItemTemplateId = itemTemplateId;
			this.Count = count;
			this.SellingPriceItemTemplateId = sellingPriceItemTemplateId;
			this.SellingPrice = sellingPrice;
		}
		
		public override int GetHashCode()
		{
			return ( ItemId == 0 ? 0 : ItemId.GetHashCode() ) + ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() ) + ( Count == 0 ? 0 : Count.GetHashCode() ) + ( SellingPriceItemTemplateId == null ? 0 : SellingPriceItemTemplateId.GetHashCode() ) + ( SellingPrice == 0 ? 0 : SellingPrice.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemWasSoldEvent);
		}
		public bool Equals(ItemWasSoldEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemId, other.ItemId) && System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId) && System.Object.Equals(this.Count, other.Count) && System.Object.Equals(this.SellingPriceItemTemplateId, other.SellingPriceItemTemplateId) && System.Object.Equals(this.SellingPrice, other.SellingPrice);
		}
		public override string ToString()
		{
			return $"ItemWasSoldEvent, ItemId: {ItemId}, ItemTemplateId: {ItemTemplateId}, Count: {Count}, SellingPriceItemTemplateId: {SellingPriceItemTemplateId}, SellingPrice: {SellingPrice}";
		}
	}
}
