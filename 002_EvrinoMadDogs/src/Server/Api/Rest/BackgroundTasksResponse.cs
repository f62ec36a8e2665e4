#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Rest
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class BackgroundTasksResponse : IResponse, System.IEquatable<BackgroundTasksResponse>
	{
		public System.Collections.ObjectModel.ReadOnlyCollection<BackgroundTaskInfo> Tasks { get; set; }
		
		public BackgroundTasksResponse()
		{
		}
		
		public BackgroundTasksResponse(System.Collections.ObjectModel.ReadOnlyCollection<BackgroundTaskInfo> tasks)
		{
			this.Tasks = tasks;
		}
		
		public override int GetHashCode()
		{
			return (this.Tasks == null ? 0 : this.Tasks.GetHashCode());
		}
		
		public override bool Equals(object value)
		{
			return this.Equals(value as BackgroundTasksResponse);
		}
		
		public bool Equals(BackgroundTasksResponse other)
		{
			if (other == null) return false;
			if (System.Object.ReferenceEquals(this, other)) return true;
			return System.Object.Equals(this.Tasks, other.Tasks);
		}
		
		public override string ToString()
		{
			return "BackgroundTasksResponse"
				+ ", Tasks: " + (this.Tasks?.ToString())
			;
		}
	}
}
