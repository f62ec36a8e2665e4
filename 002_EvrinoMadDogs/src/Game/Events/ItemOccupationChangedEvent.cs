using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Components.Strategy;
namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemOccupationChangedEvent : System.IEquatable<ItemOccupationChangedEvent>, IEvent
	{
		public int ItemId { get; set; }
		public string ItemTemplateId { get; set; }
		public Occupation OriginalOccupation { get; set; }
		public Occupation NewOccupation { get; set; }

		public ItemOccupationChangedEvent() { }

		public ItemOccupationChangedEvent(int itemId, string itemTemplateId, Occupation originalOccupation, Occupation newOccupation)
		{
			this.ItemId = itemId;
			this.ItemTemplateId = itemTemplateId;
			this.OriginalOccupation = originalOccupation;
			this.NewOccupation = newOccupation;
		}
		
		public override int GetHashCode()
		{
			return ( ItemId == 0 ? 0 : ItemId.GetHashCode() ) + ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() ) + ( OriginalOccupation == 0 ? 0 : OriginalOccupation.GetHashCode() ) + ( NewOccupation == 0 ? 0 : NewOccupation.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemOccupationChangedEvent);
		}
		public bool Equals(ItemOccupationChangedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemId, other.ItemId) && System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId) && System.Object.Equals(this.OriginalOccupation, other.OriginalOccupation) && System.Object.Equals(this.NewOccupation, other.NewOccupation);
		}
		public override string ToString()
		{
			return $"ItemOccupationChangedEvent, ItemId: {ItemId}, ItemTemplateId: {ItemTemplateId}, OriginalOccupation: {OriginalOccupation}, NewOccupation: {NewOccupation}";
		}
	}
}
