using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class PlaycardAddedEvent : System.IEquatable<PlaycardAddedEvent>, IEvent, ITrackedEvent
	{
		public string PlaycardTemplateId { get; set; }

		public PlaycardAddedEvent() { }

		public PlaycardAddedEvent(string playcardTemplateId)
		{
			this.PlaycardTemplateId = playcardTemplateId;
		}
		
		public override int GetHashCode()
		{
			return ( PlaycardTemplateId == null ? 0 : PlaycardTemplateId.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlaycardAddedEvent);
		}
		public bool Equals(PlaycardAddedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId);
		}
		public override string ToString()
		{
			return $"PlaycardAddedEvent, PlaycardTemplateId: {PlaycardTemplateId}";
		}
	}
}
