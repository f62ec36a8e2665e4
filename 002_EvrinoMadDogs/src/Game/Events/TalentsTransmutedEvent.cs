using System;
using System.CodeDom.Compiler;
using System.Linq;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class TalentsTransmutedEvent : IEvent, IEquatable<TalentsTransmutedEvent>
	{
		public Int32[] TalentItemIds { get; set; }

		public String[] TalentTemplateIds { get; set; }

		public String NewTalentTemplateId { get; set; }

		public TalentsTransmutedEvent() {}

		public TalentsTransmutedEvent(
			Int32[] talentItemIds,
			String[] talentTemplateIds,
			String newTalentTemplateId
		)
		{
			TalentItemIds = talentItemIds;
			TalentTemplateIds = talentTemplateIds;
			NewTalentTemplateId = newTalentTemplateId;
		}

		public override Int32 GetHashCode()
		{
			return (TalentItemIds == null? 0 : TalentItemIds.GetHashCode())
				 + (TalentTemplateIds == null? 0 : TalentTemplateIds.GetHashCode())
				 + (NewTalentTemplateId == null? 0 : NewTalentTemplateId.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as TalentsTransmutedEvent);
		}

		public Boolean Equals(TalentsTransmutedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(TalentItemIds, other.TalentItemIds)
				&& Object.Equals(TalentTemplateIds, other.TalentTemplateIds)
				&& Object.Equals(NewTalentTemplateId, other.NewTalentTemplateId)
				;
		}
		
		public override String ToString()
		{
			return "TalentsTransmutedEvent, TalentItemIds: " + (TalentItemIds != null? String.Join(", ", Array.ConvertAll(TalentItemIds, v => Convert.ToString(v))) : "<null>") + ", TalentTemplateIds: " + (TalentTemplateIds != null? String.Join(", ", Array.ConvertAll(TalentTemplateIds, v => Convert.ToString(v))) : "<null>") + ", NewTalentTemplateId: " + NewTalentTemplateId + "";
		}
	}
}
