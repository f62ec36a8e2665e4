using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class ItemTakenToBattleEvent : System.IEquatable<ItemTakenToBattleEvent>, IEvent
	{
		public string MapId { get; set; }
		public string ItemTemplateId { get; set; }

		public ItemTakenToBattleEvent() { }

		public ItemTakenToBattleEvent(string mapId, string itemTemplateId)
		{
			this.MapId = mapId;
			this.ItemTemplateId = itemTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( MapId == null ? 0 : MapId.GetHashCode() ) + ( ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as ItemTakenToBattleEvent);
		}
		public bool Equals(ItemTakenToBattleEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.MapId, other.MapId) && System.Object.Equals(this.ItemTemplateId, other.ItemTemplateId);
		}
		public override string ToString()
		{
			return $"ItemTakenToBattleEvent, MapId: {MapId}, ItemTemplateId: {ItemTemplateId}";
		}
	}
}
