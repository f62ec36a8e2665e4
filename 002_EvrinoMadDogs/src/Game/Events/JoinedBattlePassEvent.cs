using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class JoinedBattlePassEvent : IEvent, IEquatable<JoinedBattlePassEvent>
	{

		#region Properties
		public string TemplateId
		{
			get;
			set;
		}
		public int Day
		{
			get;
			set;
		}
		public long StartTime
		{
			get;
			set;
		}
		public long EndTime
		{
			get;
			set;
		}
		public long CurrentTime
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public JoinedBattlePassEvent()
		{
		}

		public JoinedBattlePassEvent(string templateId, int day, long startTime, long endTime, long currentTime)
		{
			this.TemplateId = templateId;
			this.Day = day;
			this.StartTime = startTime;
			this.EndTime = endTime;
			this.CurrentTime = currentTime;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (TemplateId == default(string) ? 0 : TemplateId.GetHashCode())
				 + (Day == default(int) ? 0 : Day.GetHashCode())
				 + (StartTime == default(long) ? 0 : StartTime.GetHashCode())
				 + (EndTime == default(long) ? 0 : EndTime.GetHashCode())
				 + (CurrentTime == default(long) ? 0 : CurrentTime.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as JoinedBattlePassEvent);
		}

		/// <inheritdoc/>
		public bool Equals(JoinedBattlePassEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.TemplateId, other.TemplateId)
				&& object.Equals(this.Day, other.Day)
				&& object.Equals(this.StartTime, other.StartTime)
				&& object.Equals(this.EndTime, other.EndTime)
				&& object.Equals(this.CurrentTime, other.CurrentTime);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "JoinedBattlePassEvent, TemplateId: " + TemplateId + ", Day: " + Day.ToString() + ", StartTime: " + StartTime.ToString() + ", EndTime: " + EndTime.ToString() + ", CurrentTime: " + CurrentTime.ToString();
		}
	}
}
