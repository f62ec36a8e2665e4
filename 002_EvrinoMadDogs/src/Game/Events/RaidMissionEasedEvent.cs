using System;

using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidMissionEasedEvent : IEquatable<RaidMissionEasedEvent>, IEvent
	{
		public RaidMissionEasedEvent()
		{}

		public RaidMissionEasedEvent(RaidMissionTier tier, Int32 backstoryId, Int32 requiredSquadPower, String[] requiredPlaycardTemplateIds, Int32 moneyReward, Int64 squadPowerDelta)
		{
			Tier = tier;
			BackstoryId = backstoryId;
			RequiredSquadPower = requiredSquadPower;
			RequiredPlaycardTemplateIds = requiredPlaycardTemplateIds;
			MoneyReward = moneyReward;
			SquadPowerDelta = squadPowerDelta;
		}

		public RaidMissionTier Tier 
		{ get; set; }

		public Int32 BackstoryId 
		{ get; set; }

		public Int32 RequiredSquadPower 
		{ get; set; }

		public String[] RequiredPlaycardTemplateIds 
		{ get; set; }

		public Int32 MoneyReward 
		{ get; set; }

		public Int64 SquadPowerDelta 
		{ get; set; }


		public override Int32 GetHashCode()
		{
			return (Tier == RaidMissionTier.Undefined ? 0 : Tier.GetHashCode()) + 
			(BackstoryId == 0 ? 0 : BackstoryId.GetHashCode()) + 
			(RequiredSquadPower == 0 ? 0 : RequiredSquadPower.GetHashCode()) + 
			(RequiredPlaycardTemplateIds == null ? 0 : RequiredPlaycardTemplateIds.GetHashCode()) + 
			(MoneyReward == 0 ? 0 : MoneyReward.GetHashCode()) + 
			(SquadPowerDelta == 0L ? 0 : SquadPowerDelta.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as RaidMissionEasedEvent);
		}
		public Boolean Equals(RaidMissionEasedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(Tier, other.Tier) && 
			Equals(BackstoryId, other.BackstoryId) && 
			Equals(RequiredSquadPower, other.RequiredSquadPower) && 
			Equals(RequiredPlaycardTemplateIds, other.RequiredPlaycardTemplateIds) && 
			Equals(MoneyReward, other.MoneyReward) && 
			Equals(SquadPowerDelta, other.SquadPowerDelta);
		}

		public override String ToString()
		{
			return "RaidMissionEasedEvent" +
			", Tier: " + Tier +
			", BackstoryId: " + BackstoryId +
			", RequiredSquadPower: " + RequiredSquadPower +
			", RequiredPlaycardTemplateIds: " + (RequiredPlaycardTemplateIds != null ? String.Join(", ", Array.ConvertAll(RequiredPlaycardTemplateIds, v => Convert.ToString(v))) : "<null>") +
			", MoneyReward: " + MoneyReward +
			", SquadPowerDelta: " + SquadPowerDelta;
		}
	}
}
