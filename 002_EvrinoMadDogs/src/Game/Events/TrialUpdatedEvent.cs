using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class TrialUpdatedEvent : IEvent, IEquatable<TrialUpdatedEvent>
	{

		#region Properties
		public string TemplateId
		{
			get;
			set;
		}
		public int ProcessId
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
		public long OldStartTime
		{
			get;
			set;
		}
		public long OldEndTime
		{
			get;
			set;
		}
		#endregion

		#region Ctors
		public TrialUpdatedEvent()
		{
		}

		public TrialUpdatedEvent(string templateId, int processId, long startTime, long endTime, long currentTime, long oldStartTime, long oldEndTime)
		{
			this.TemplateId = templateId;
			this.ProcessId = processId;
			this.StartTime = startTime;
			this.EndTime = endTime;
			this.CurrentTime = currentTime;
			this.OldStartTime = oldStartTime;
			this.OldEndTime = oldEndTime;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (TemplateId == default(string) ? 0 : TemplateId.GetHashCode())
				 + (ProcessId == default(int) ? 0 : ProcessId.GetHashCode())
				 + (StartTime == default(long) ? 0 : StartTime.GetHashCode())
				 + (EndTime == default(long) ? 0 : EndTime.GetHashCode())
				 + (CurrentTime == default(long) ? 0 : CurrentTime.GetHashCode())
				 + (OldStartTime == default(long) ? 0 : OldStartTime.GetHashCode())
				 + (OldEndTime == default(long) ? 0 : OldEndTime.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as TrialUpdatedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(TrialUpdatedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.TemplateId, other.TemplateId)
				&& object.Equals(this.ProcessId, other.ProcessId)
				&& object.Equals(this.StartTime, other.StartTime)
				&& object.Equals(this.EndTime, other.EndTime)
				&& object.Equals(this.CurrentTime, other.CurrentTime)
				&& object.Equals(this.OldStartTime, other.OldStartTime)
				&& object.Equals(this.OldEndTime, other.OldEndTime);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "TrialUpdatedEvent, TemplateId: " + TemplateId + ", ProcessId: " + ProcessId.ToString() + ", StartTime: " + StartTime.ToString() + ", EndTime: " + EndTime.ToString() + ", CurrentTime: " + CurrentTime.ToString() + ", OldStartTime: " + OldStartTime.ToString() + ", OldEndTime: " + OldEndTime.ToString();
		}
	}
}
