using System;

using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidProcessFinishedEvent : IEquatable<RaidProcessFinishedEvent>, IEvent
	{
		public RaidProcessFinishedEvent()
		{}

		public RaidProcessFinishedEvent(RaidMissionTier tier, Int32 processId, Int64 duration, ItemsWithQuantity reward)
		{
			Tier = tier;
			ProcessId = processId;
			Duration = duration;
			Reward = reward;
		}

		public RaidMissionTier Tier 
		{ get; set; }

		public Int32 ProcessId 
		{ get; set; }

		public Int64 Duration 
		{ get; set; }

		public ItemsWithQuantity Reward 
		{ get; set; }


		public override Int32 GetHashCode()
		{
			return (Tier == RaidMissionTier.Undefined ? 0 : Tier.GetHashCode()) + 
			(ProcessId == 0 ? 0 : ProcessId.GetHashCode()) + 
			(Duration == 0L ? 0 : Duration.GetHashCode()) + 
			(Reward == null ? 0 : Reward.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as RaidProcessFinishedEvent);
		}
		public Boolean Equals(RaidProcessFinishedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(Tier, other.Tier) && 
			Equals(ProcessId, other.ProcessId) && 
			Equals(Duration, other.Duration) && 
			Equals(Reward, other.Reward);
		}

		public override String ToString()
		{
			return "RaidProcessFinishedEvent" +
			", Tier: " + Tier +
			", ProcessId: " + ProcessId +
			", Duration: " + Duration +
			", Reward: " + Reward;
		}
	}
}
