using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class UtilityItemAddedEvent : IEvent, IEquatable<UtilityItemAddedEvent>
	{
		public String ItemTemplateId { get; set; }

		public UtilityItemAddedEvent() {}

		public UtilityItemAddedEvent(
			String itemTemplateId
		)
		{
			ItemTemplateId = itemTemplateId;
		}

		public override Int32 GetHashCode()
		{
			return (ItemTemplateId == null? 0 : ItemTemplateId.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as UtilityItemAddedEvent);
		}

		public Boolean Equals(UtilityItemAddedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(ItemTemplateId, other.ItemTemplateId)
				;
		}
		
		public override String ToString()
		{
			return "UtilityItemAddedEvent, ItemTemplateId: " + ItemTemplateId;
		}
	}
}
