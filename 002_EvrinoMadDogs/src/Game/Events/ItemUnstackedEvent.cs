using System.CodeDom.Compiler;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemUnstackedEvent : System.IEquatable<ItemUnstackedEvent>, IEvent
	{
		public string ItemTemplateId { get; set; }
		public int OriginalQuantity { get; set; }
		public int NewQuantity { get; set; }

		public ItemUnstackedEvent() { }

		public ItemUnstackedEvent(string itemTemplateId, int originalQuantity, int newQuantity)
		{
			this.ItemTemplateId = itemTemplateId;
			this.OriginalQuantity = originalQuantity;
			this.NewQuantity = newQuantity;
		}
		
		public override int GetHashCode()
		{
			return ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() ) + ( OriginalQuantity == 0 ? 0 : OriginalQuantity.GetHashCode() ) + ( NewQuantity == 0 ? 0 : NewQuantity.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemUnstackedEvent);
		}
		public bool Equals(ItemUnstackedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId) && System.Object.Equals(this.OriginalQuantity, other.OriginalQuantity) && System.Object.Equals(this.NewQuantity, other.NewQuantity);
		}
		public override string ToString()
		{
			return $"ItemUnstackedEvent, ItemTemplateId: {ItemTemplateId}, OriginalQuantity: {OriginalQuantity}, NewQuantity: {NewQuantity}";
		}
	}
}
