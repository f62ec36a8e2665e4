#pragma warning disable
using System;
using System.CodeDom.Compiler;
using System.Dynamic;
using System.Linq;

namespace Evrino.MadDogs.Server.Api.Rest
{
	[GeneratedCode("Evrino.MadDogs", "")]
	public sealed class BackgroundTaskInfo : IEquatable<BackgroundTaskInfo>
	{
		public System.String Id { get; set; }
		public System.String DisplayName { get; set; }
		public System.String Status { get; set; }
		public System.String Schedule { get; set; }
		public System.DateTime LastExecutionTime { get; set; }
		public System.DateTime NextExecutionTime { get; set; }
		public System.String ProgressMessage { get; set; }
		public System.Single ProgressValue { get; set; }
		public System.DateTime ProgressUpdateTime { get; set; }
		public System.Object LastResult { get; set; }

		public BackgroundTaskInfo() { }
		public BackgroundTaskInfo(System.String id, System.String displayname, System.String status, System.String schedule, System.DateTime lastexecutiontime, System.DateTime nextexecutiontime, System.String progressmessage, System.Single progressvalue, System.DateTime progressupdatetime, System.Object lastresult)
		{
			this.Id = id;
			this.DisplayName = displayname;
			this.Status = status;
			this.Schedule = schedule;
			this.LastExecutionTime = lastexecutiontime;
			this.NextExecutionTime = nextexecutiontime;
			this.ProgressMessage = progressmessage;
			this.ProgressValue = progressvalue;
			this.ProgressUpdateTime = progressupdatetime;
			this.LastResult = lastresult;
		}

		public override Int32 GetHashCode()
		{
			return unchecked(
				(Id == default(System.String) ? 0 : Id.GetHashCode()) +
				(DisplayName == default(System.String) ? 0 : DisplayName.GetHashCode()) +
				(Status == default(System.String) ? 0 : Status.GetHashCode()) +
				(Schedule == default(System.String) ? 0 : Schedule.GetHashCode()) +
				(LastExecutionTime == default(System.DateTime) ? 0 : LastExecutionTime.GetHashCode()) +
				(NextExecutionTime == default(System.DateTime) ? 0 : NextExecutionTime.GetHashCode()) +
				(ProgressMessage == default(System.String) ? 0 : ProgressMessage.GetHashCode()) +
				(ProgressValue == default(System.Single) ? 0 : ProgressValue.GetHashCode()) +
				(ProgressUpdateTime == default(System.DateTime) ? 0 : ProgressUpdateTime.GetHashCode()) +
				(LastResult == default(System.Object) ? 0 : LastResult.GetHashCode())
			);
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as BackgroundTaskInfo);
		}
		public Boolean Equals(BackgroundTaskInfo other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;

			return
				Object.Equals(this.Id, other.Id) &&
				Object.Equals(this.DisplayName, other.DisplayName) &&
				Object.Equals(this.Status, other.Status) &&
				Object.Equals(this.Schedule, other.Schedule) &&
				Object.Equals(this.LastExecutionTime, other.LastExecutionTime) &&
				Object.Equals(this.NextExecutionTime, other.NextExecutionTime) &&
				Object.Equals(this.ProgressMessage, other.ProgressMessage) &&
				Object.Equals(this.ProgressValue, other.ProgressValue) &&
				Object.Equals(this.ProgressUpdateTime, other.ProgressUpdateTime) &&
				Object.Equals(this.LastResult, other.LastResult);
		}

		public override String ToString()
		{
			return
				"BackgroundTaskInfo" +
				", Id: " + this.Id +
				", DisplayName: " + this.DisplayName +
				", Status: " + this.Status +
				", Schedule: " + this.Schedule +
				", LastExecutionTime: " + this.LastExecutionTime.ToString() +
				", NextExecutionTime: " + this.NextExecutionTime.ToString() +
				", ProgressMessage: " + this.ProgressMessage +
				", ProgressValue: " + this.ProgressValue.ToString() +
				", ProgressUpdateTime: " + this.ProgressUpdateTime.ToString() +
				", LastResult: " + this.LastResult?.ToString();
		}
	}
}
#pragma warning restore
