using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class CaseWasOpenedEvent : System.IEquatable<CaseWasOpenedEvent>, IEvent, ITrackedEvent
	{
		public string CaseTemplateId { get; set; }
		public ItemsWithQuantity Content { get; set; }

		public CaseWasOpenedEvent() { }

		public CaseWasOpenedEvent(string caseTemplateId, ItemsWithQuantity content)
		{
			this.CaseTemplateId = caseTemplateId;
			this.Content = content;
		}
		
		public override int GetHashCode()
		{
			return ( CaseTemplateId == null ? 0 : CaseTemplateId.GetHashCode() ) + ( Content == null ? 0 : Content.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as CaseWasOpenedEvent);
		}
		public bool Equals(CaseWasOpenedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.CaseTemplateId, other.CaseTemplateId) && System.Object.Equals(this.Content, other.Content);
		}
		public override string ToString()
		{
			return $"CaseWasOpenedEvent, CaseTemplateId: {CaseTemplateId}, Content: {Content}";
		}
	}
}
