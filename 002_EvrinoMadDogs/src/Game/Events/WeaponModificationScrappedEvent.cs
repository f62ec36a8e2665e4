using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class WeaponModificationScrappedEvent : System.IEquatable<WeaponModificationScrappedEvent>, IEvent
	{
		public int WeaponModificationItemId { get; set; }
		public string WeaponModificationId { get; set; }
		public int Count { get; set; }

		public WeaponModificationScrappedEvent() { }

		public WeaponModificationScrappedEvent(int weaponModificationItemId, string weaponModificationId, int count)
		{
			this.WeaponModificationItemId = weaponModificationItemId;
			this.WeaponModificationId = weaponModificationId;
			this.Count = count;
		}
		
		public override int GetHashCode()
		{
			return ( WeaponModificationItemId == 0 ? 0 : WeaponModificationItemId.GetHashCode() ) + ( WeaponModificationId == null ? 0 : WeaponModificationId.GetHashCode() ) + ( Count == 0 ? 0 : Count.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as WeaponModificationScrappedEvent);
		}
		public bool Equals(WeaponModificationScrappedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.WeaponModificationItemId, other.WeaponModificationItemId) && System.Object.Equals(this.WeaponModificationId, other.WeaponModificationId) && System.Object.Equals(this.Count, other.Count);
		}
		public override string ToString()
		{
			return $"WeaponModificationScrappedEvent, WeaponModificationItemId: {WeaponModificationItemId}, WeaponModificationId: {WeaponModificationId}, Count: {Count}";
		}
	}
}
