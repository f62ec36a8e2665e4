using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class WeaponAddedEvent : System.IEquatable<WeaponAddedEvent>, IEvent
	{
		public int ItemId { get; set; }
		public string WeaponTemplateId { get; set; }

		public WeaponAddedEvent() { }

		public WeaponAddedEvent(int itemId, string weaponTemplateId)
		{
			this.ItemId = itemId;
			this.WeaponTemplateId = weaponTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( ItemId == 0 ? 0 : ItemId.GetHashCode() ) + ( WeaponTemplateId == null ? 0 : WeaponTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as WeaponAddedEvent);
		}
		public bool Equals(WeaponAddedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.ItemId, other.ItemId) && System.Object.Equals(this.WeaponTemplateId, other.WeaponTemplateId);
		}
		public override string ToString()
		{
			return $"WeaponAddedEvent, ItemId: {ItemId}, WeaponTemplateId: {WeaponTemplateId}";
		}
	}
}
