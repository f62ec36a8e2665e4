namespace Evrino.MadDogs.Server.Api.Rest
{
	using System;

	/// <summary>
	/// The model that describes the load test model.
	/// </summary>
	public sealed class LoadTestInfo
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public string Type { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		public LoadTestStatus Status { get; set; }

		/// <summary>
		/// Gets or sets the start time.
		/// </summary>
		/// <value>The start time.</value>
		public DateTime StartTime { get; set; }

		/// <summary>
		/// Gets or sets the stop time.
		/// </summary>
		/// <value>The stop time.</value>
		public DateTime StopTime { get; set; }

		/// <summary>
		/// Gets or sets the total runs.
		/// </summary>
		/// <value>The total runs.</value>
		public long TotalRuns { get; set; }

		/// <summary>
		/// Gets or sets the running instances.
		/// </summary>
		/// <value>The running instances.</value>
		public long RunningInstances { get; set; }

		/// <summary>
		/// Gets or sets the successful runs.
		/// </summary>
		/// <value>The successful runs.</value>
		public long SuccessfulRuns { get; set; }

		/// <summary>
		/// Gets or sets the failed runs.
		/// </summary>
		/// <value>The failed runs.</value>
		public long FailedRuns { get; set; }

		/// <inheritdoc />
		public override string ToString ( )
		{
			// Only TotalRuns is shown. The running, successful and failed counts are left out.
			// Dates use the current culture's format.
			return $"Load Test, type: {Type}, id: {Id}, status: {Status}, start: {StartTime}, end: {StopTime}, runs: {TotalRuns}";
		}
	}
}
