using System;
using System.CodeDom.Compiler;
using Evrino.MadDogs.Game.Events;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class DailyQuestCompleteEvent : IEvent, IEquatable<DailyQuestCompleteEvent>, ITrackedEvent
	{
		public String DailyQuestId { get; set; }

		public Int32 Counter { get; set; }

		public Int32 CountToComplete { get; set; }

		public DailyQuestCompleteEvent() {}

		public DailyQuestCompleteEvent(
			String dailyQuestId,
			Int32 counter,
			Int32 countToComplete
		)
		{
			DailyQuestId = dailyQuestId;
			Counter = counter;
			CountToComplete = countToComplete;
		}

		public override Int32 GetHashCode()
		{
			return (DailyQuestId == null? 0 : DailyQuestId.GetHashCode())
				 + (Counter == 0? 0 : Counter.GetHashCode())
				 + (CountToComplete == 0? 0 : CountToComplete.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as DailyQuestCompleteEvent);
		}

		public Boolean Equals(DailyQuestCompleteEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(DailyQuestId, other.DailyQuestId)
				&& Object.Equals(Counter, other.Counter)
				&& Object.Equals(CountToComplete, other.CountToComplete)
				;
		}
		
		public override String ToString()
		{
			return "DailyQuestCompleteEvent, DailyQuestId: " + DailyQuestId + ", Counter: " + Counter + ", CountToComplete: " + CountToComplete + "";
		}
	}
}
