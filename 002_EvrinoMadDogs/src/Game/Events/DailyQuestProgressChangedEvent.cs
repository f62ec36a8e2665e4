using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class DailyQuestProgressChangedEvent : IEvent, IEquatable<DailyQuestProgressChangedEvent>
	{
		public String DailyQuestId { get; set; }

		public Single Progress { get; set; }

		public Int32 Counter { get; set; }

		public Int32 CountToComplete { get; set; }

		public DailyQuestProgressChangedEvent() {}

		public DailyQuestProgressChangedEvent(
			String dailyQuestId,
			Single progress,
			Int32 counter,
			Int32 countToComplete
		)
		{
			DailyQuestId = dailyQuestId;
			Progress = progress;
			Counter = counter;
			CountToComplete = countToComplete;
		}

		public override Int32 GetHashCode()
		{
			return (DailyQuestId == null? 0 : DailyQuestId.GetHashCode())
				 + (Progress == 0? 0 : Progress.GetHashCode())
				 + (Counter == 0? 0 : Counter.GetHashCode())
				 + (CountToComplete == 0? 0 : CountToComplete.GetHashCode())
				;
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as DailyQuestProgressChangedEvent);
		}

		public Boolean Equals(DailyQuestProgressChangedEvent other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;

			return true
				&& Object.Equals(DailyQuestId, other.DailyQuestId)
				&& Object.Equals(Progress, other.Progress)
				&& Object.Equals(Counter, other.Counter)
				&& Object.Equals(CountToComplete, other.CountToComplete)
				;
		}
		
		public override String ToString()
		{
			return "DailyQuestProgressChangedEvent, DailyQuestId: " + DailyQuestId + ", Progress: " + Progress + ", Counter: " + Counter + ", CountToComplete: " + CountToComplete + "";
		}
	}
}
