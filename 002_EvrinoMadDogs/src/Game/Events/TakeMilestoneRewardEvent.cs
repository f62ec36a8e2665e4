namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TakeMilestoneRewardEvent : IEvent, global::System.IEquatable<TakeMilestoneRewardEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string BattlePassTemplateId { get; set; }

        public int MilestoneTemplateId { get; set; }

        public int Milestone { get; set; }

        public bool IsPremium { get; set; }

        public ItemsWithQuantity Reward { get; set; }

        public TakeMilestoneRewardEvent() { }

        public TakeMilestoneRewardEvent(string battlePassTemplateId, int milestoneTemplateId, int milestone, bool isPremium, ItemsWithQuantity reward)
        {
            this.BattlePassTemplateId = battlePassTemplateId;
            this.MilestoneTemplateId = milestoneTemplateId;
            this.Milestone = milestone;
            this.IsPremium = isPremium;
            this.Reward = reward;
        }

        public override int GetHashCode()
        {
            return (this.BattlePassTemplateId == null ? 0 : this.BattlePassTemplateId.GetHashCode()) +
                (this.MilestoneTemplateId == 0 ? 0 : this.MilestoneTemplateId.GetHashCode()) +
                (this.Milestone == 0 ? 0 : this.Milestone.GetHashCode()) +
                (!this.IsPremium ? 0 : this.IsPremium.GetHashCode()) +
                (this.Reward == null ? 0 : this.Reward.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as TakeMilestoneRewardEvent);
        }

        public bool Equals(TakeMilestoneRewardEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.BattlePassTemplateId, other.BattlePassTemplateId)&&object.Equals(this.MilestoneTemplateId, other.MilestoneTemplateId)&&object.Equals(this.Milestone, other.Milestone)&&object.Equals(this.IsPremium, other.IsPremium)&&object.Equals(this.Reward, other.Reward);
        }

        public override string ToString()
        {
            return "TakeMilestoneRewardEvent"+", BattlePassTemplateId: " + this.BattlePassTemplateId+", MilestoneTemplateId: " + this.MilestoneTemplateId+", Milestone: " + this.Milestone+", IsPremium: " + this.IsPremium+", Reward: " + this.Reward;
        }
    }
}
