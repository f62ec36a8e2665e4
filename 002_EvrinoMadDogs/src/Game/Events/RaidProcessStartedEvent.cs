using System;

using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidProcessStartedEvent : IEquatable<RaidProcessStartedEvent>, IEvent
	{
		public RaidProcessStartedEvent()
		{}

		public RaidProcessStartedEvent(RaidMissionTier tier, Int32 processId, Int64 duration)
		{
			Tier = tier;
			ProcessId = processId;
			Duration = duration;
		}

		public RaidMissionTier Tier 
		{ get; set; }

		public Int32 ProcessId 
		{ get; set; }

		public Int64 Duration 
		{ get; set; }


		public override Int32 GetHashCode()
		{
			return (Tier == RaidMissionTier.Undefined ? 0 : Tier.GetHashCode()) + 
			(ProcessId == 0 ? 0 : ProcessId.GetHashCode()) + 
			(Duration == 0L ? 0 : Duration.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as RaidProcessStartedEvent);
		}
		public Boolean Equals(RaidProcessStartedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(Tier, other.Tier) && 
			Equals(ProcessId, other.ProcessId) && 
			Equals(Duration, other.Duration);
		}

		public override String ToString()
		{
			return "RaidProcessStartedEvent" +
			", Tier: " + Tier +
			", ProcessId: " + ProcessId +
			", Duration: " + Duration;
		}
	}
}
