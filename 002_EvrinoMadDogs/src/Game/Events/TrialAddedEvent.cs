using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class TrialAddedEvent : IEvent, IEquatable<TrialAddedEvent>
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
		#endregion

		#region Ctors
		public TrialAddedEvent()
		{
		}

		public TrialAddedEvent(string templateId, int processId, long startTime, long endTime)
		{
			this.TemplateId = templateId;
			this.ProcessId = processId;
			this.StartTime = startTime;
			this.EndTime = endTime;
		}
		#endregion

		#region Equality methods
		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return (TemplateId == default(string) ? 0 : TemplateId.GetHashCode())
				 + (ProcessId == default(int) ? 0 : ProcessId.GetHashCode())
				 + (StartTime == default(long) ? 0 : StartTime.GetHashCode())
				 + (EndTime == default(long) ? 0 : EndTime.GetHashCode());
		}

		/// <inheritdoc/>
		public override bool Equals(object value)
		{
			return this.Equals(value as TrialAddedEvent);
		}

		/// <inheritdoc/>
		public bool Equals(TrialAddedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			return object.Equals(this.TemplateId, other.TemplateId)
				&& object.Equals(this.ProcessId, other.ProcessId)
				&& object.Equals(this.StartTime, other.StartTime)
				&& object.Equals(this.EndTime, other.EndTime);
		}
		#endregion

		/// <inheritdoc />
		public override string ToString()
		{
			return "TrialAddedEvent, TemplateId: " + TemplateId + ", ProcessId: " + ProcessId.ToString() + ", StartTime: " + StartTime.ToString() + ", EndTime: " + EndTime.ToString();
		}
	}
}
