using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class PlaycardTakenToBattleEvent : System.IEquatable<PlaycardTakenToBattleEvent>, IEvent
	{
		public string MapId { get; set; }
		public string PlaycardTemplateId { get; set; }

		public PlaycardTakenToBattleEvent() { }

		public PlaycardTakenToBattleEvent(string mapId, string playcardTemplateId)
		{
			this.MapId = mapId;
			this.PlaycardTemplateId = playcardTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( MapId == null ? 0 : MapId.GetHashCode() ) + ( PlaycardTemplateId == null ? 0 : PlaycardTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlaycardTakenToBattleEvent);
		}
		public bool Equals(PlaycardTakenToBattleEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.MapId, other.MapId) && System.Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId);
		}
		public override string ToString()
		{
			return $"PlaycardTakenToBattleEvent, MapId: {MapId}, PlaycardTemplateId: {PlaycardTemplateId}";
		}
	}
}
