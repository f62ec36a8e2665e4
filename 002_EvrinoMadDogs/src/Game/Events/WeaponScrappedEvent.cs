using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class WeaponScrappedEvent : System.IEquatable<WeaponScrappedEvent>, IEvent
	{
		public int WeaponItemId { get; set; }
		public string WeaponTemplateId { get; set; }
		public int Count { get; set; }
		public string[] WeaponModificationTemplateIds { get; set; }
		public bool IsCareful { get; set; }

		public WeaponScrappedEvent() { }

		public WeaponScrappedEvent(int weaponItemId, string weaponTemplateId, int count, string[] weaponModificationTemplateIds, bool isCareful)
		{
			this.WeaponItemId = weaponItemId;
			this.WeaponTemplateId = weaponTemplateId;
			this.Count = count;
			this.WeaponModificationTemplateIds = weaponModificationTemplateIds;
			this.IsCareful = isCareful;
		}
		
		public override int GetHashCode()
		{
			return ( WeaponItemId == 0 ? 0 : WeaponItemId.GetHashCode() ) + ( WeaponTemplateId == null ? 0 : WeaponTemplateId.GetHashCode() ) + ( Count == 0 ? 0 : Count.GetHashCode() ) + ( WeaponModificationTemplateIds == null ? 0 : WeaponModificationTemplateIds.GetHashCode() ) + ( !IsCareful ? 0 : IsCareful.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as WeaponScrappedEvent);
		}
		public bool Equals(WeaponScrappedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.WeaponItemId, other.WeaponItemId) && System.Object.Equals(this.WeaponTemplateId, other.WeaponTemplateId) && System.Object.Equals(this.Count, other.Count) && System.Object.Equals(this.WeaponModificationTemplateIds, other.WeaponModificationTemplateIds) && System.Object.Equals(this.IsCareful, other.IsCareful);
		}
		public override string ToString()
		{
			return $"WeaponScrappedEvent, WeaponItemId: {WeaponItemId}, WeaponTemplateId: {WeaponTemplateId}, Count: {Count}, WeaponModificationTemplateIds: { ( WeaponModificationTemplateIds != null ? string.Join(", ", System.Array.ConvertAll(WeaponModificationTemplateIds, v => System.Convert.ToString(v))) : "<null>" ) }, IsCareful: {IsCareful}";
		}
	}
}
