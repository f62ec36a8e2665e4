using System;

using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class RaidAdditionalRewardReceivedEvent : IEquatable<RaidAdditionalRewardReceivedEvent>, IEvent
	{
		public RaidAdditionalRewardReceivedEvent()
		{}

		public RaidAdditionalRewardReceivedEvent(RaidMissionTier tier, String itemTemplateId, Int32 quantity)
		{
			Tier = tier;
			ItemTemplateId = itemTemplateId;
			Quantity = quantity;
		}

		public RaidMissionTier Tier 
		{ get; set; }

		public String ItemTemplateId 
		{ get; set; }

		public Int32 Quantity 
		{ get; set; }


		public override Int32 GetHashCode()
		{
			return (Tier == RaidMissionTier.Undefined ? 0 : Tier.GetHashCode()) + 
			(ItemTemplateId == null ? 0 : ItemTemplateId.GetHashCode()) + 
			(Quantity == 0 ? 0 : Quantity.GetHashCode());
		}

		public override Boolean Equals(Object value)
		{
			return Equals(value as RaidAdditionalRewardReceivedEvent);
		}
		public Boolean Equals(RaidAdditionalRewardReceivedEvent other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(Tier, other.Tier) && 
			Equals(ItemTemplateId, other.ItemTemplateId) && 
			Equals(Quantity, other.Quantity);
		}

		public override String ToString()
		{
			return "RaidAdditionalRewardReceivedEvent" +
			", Tier: " + Tier +
			", ItemTemplateId: " + ItemTemplateId +
			", Quantity: " + Quantity;
		}
	}
}
