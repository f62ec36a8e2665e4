using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class DailyQuestDiscardedEvent : IEvent, IEquatable<DailyQuestDiscardedEvent>
	{
		public String DailyQuestId { get; set; }

		public DailyQuestDiscardedEvent() {}

		public DailyQuestDiscardedEvent(
			String dailyQuestId
		)
		{
			DailyQuestId = dailyQuestId;
		}

		public override Int32 GetHashCode()
		{
			return (DailyQuestId == null? 0 : DailyQuestId.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as DailyQuestDiscardedEvent);
		}

		public Boolean Equals(DailyQuestDiscardedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(DailyQuestId, other.DailyQuestId)
				;
		}
		
		public override String ToString()
		{
			return "DailyQuestDiscardedEvent, DailyQuestId: " + DailyQuestId;
		}
	}
}
