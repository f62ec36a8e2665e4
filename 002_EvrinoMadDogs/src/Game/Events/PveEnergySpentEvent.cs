namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PveEnergySpentEvent : IEvent, global::System.IEquatable<PveEnergySpentEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public int EnergyCount { get; set; }

        public string CampaignMissionId { get; set; }

        public PveEnergySpentEvent() { }

        public PveEnergySpentEvent(int energyCount, string campaignMissionId)
        {
            this.EnergyCount = energyCount;
            this.CampaignMissionId = campaignMissionId;
        }

        public override int GetHashCode()
        {
            return (this.EnergyCount == 0 ? 0 : this.EnergyCount.GetHashCode()) +
                (this.CampaignMissionId == null ? 0 : this.CampaignMissionId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PveEnergySpentEvent);
        }

        public bool Equals(PveEnergySpentEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.EnergyCount, other.EnergyCount)&&object.Equals(this.CampaignMissionId, other.CampaignMissionId);
        }

        public override string ToString()
        {
            return "PveEnergySpentEvent"+", EnergyCount: " + this.EnergyCount+", CampaignMissionId: " + this.CampaignMissionId;
        }
    }
}
