using System.CodeDom.Compiler;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemsChangedEvent : System.IEquatable<ItemsChangedEvent>, IEvent, ITrackedEvent
	{
		public string ItemTemplateId { get; set; }
		public int OriginalQuantity { get; set; }
		public int NewQuantity { get; set; }
		public int AttemptedValue { get; set; }
		public bool IsCapped { get; set; }
		public ItemType Type { get; set; }
		public int Value { get; set; }

		public ItemsChangedEvent() { }

		public ItemsChangedEvent(string itemTemplateId, int originalQuantity, int newQuantity, int attemptedValue, bool isCapped, ItemType type, int value)
		{
			this.ItemTemplateId = itemTemplateId;
			this.OriginalQuantity = originalQuantity;
			this.NewQuantity = newQuantity;
			this.AttemptedValue = attemptedValue;
			this.IsCapped = isCapped;
			this.Type = type;
			this.Value = value;
		}
		
		public override int GetHashCode()
		{
			return ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() ) + ( OriginalQuantity == 0 ? 0 : OriginalQuantity.GetHashCode() ) + ( NewQuantity == 0 ? 0 : NewQuantity.GetHashCode() ) + ( AttemptedValue == 0 ? 0 : AttemptedValue.GetHashCode() ) + ( !IsCapped ? 0 : IsCapped.GetHashCode() ) + ( Type == 0 ? 0 : Type.GetHashCode() ) + ( Value == 0 ? 0 : Value.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemsChangedEvent);
		}
		public bool Equals(ItemsChangedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId) && System.Object.Equals(this.OriginalQuantity, other.OriginalQuantity) && System.Object.Equals(this.NewQuantity, other.NewQuantity) && System.Object.Equals(this.AttemptedValue, other.AttemptedValue) && System.Object.Equals(this.IsCapped, other.IsCapped) && System.Object.Equals(this.Type, other.Type) && System.Object.Equals(this.Value, other.Value);
		}
		public override string ToString()
		{
			return $"ItemsChangedEvent, ItemTemplateId: {ItemTemplateId}, OriginalQuantity: {OriginalQuantity}, NewQuantity: {NewQuantity}, AttemptedValue: {AttemptedValue}, IsCapped: {IsCapped}, Type: {Type}, Value: {Value}";
		}
	}
}
