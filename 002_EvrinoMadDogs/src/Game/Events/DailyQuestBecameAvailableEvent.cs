using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class DailyQuestBecameAvailableEvent : IEvent, IEquatable<DailyQuestBecameAvailableEvent>
	{
		public String DailyQuestId { get; set; }

		public DailyQuestBecameAvailableEvent() {}

		public DailyQuestBecameAvailableEvent(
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
			return Equals(value as DailyQuestBecameAvailableEvent);
		}

		public Boolean Equals(DailyQuestBecameAvailableEvent other)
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
			return "DailyQuestBecameAvailableEvent, DailyQuestId: " + DailyQuestId;
		}
	}
}
