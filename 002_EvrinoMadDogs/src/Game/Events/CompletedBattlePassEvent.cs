namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CompletedBattlePassEvent : IEvent, global::System.IEquatable<CompletedBattlePassEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string TemplateId { get; set; }

        public int Day { get; set; }

        public bool IsPremium { get; set; }

        public int TopMilestone { get; set; }

        public ItemsWithQuantity Reward { get; set; }

        public long StartTime { get; set; }

        public long EndTime { get; set; }

        public long CurrentTime { get; set; }

        public CompletedBattlePassEvent() { }

        public CompletedBattlePassEvent(string templateId, int day, bool isPremium, int topMilestone, ItemsWithQuantity reward, long startTime, long endTime, long currentTime)
        {
            this.TemplateId = templateId;
            this.Day = day;
            this.IsPremium = isPremium;
            this.TopMilestone = topMilestone;
            this.Reward = reward;
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.CurrentTime = currentTime;
        }

        public override int GetHashCode()
        {
            return (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode()) +
                (this.Day == 0 ? 0 : this.Day.GetHashCode()) +
                (!this.IsPremium ? 0 : this.IsPremium.GetHashCode()) +
                (this.TopMilestone == 0 ? 0 : this.TopMilestone.GetHashCode()) +
                (this.Reward == null ? 0 : this.Reward.GetHashCode()) +
                (this.StartTime == 0L ? 0 : this.StartTime.GetHashCode()) +
                (this.EndTime == 0L ? 0 : this.EndTime.GetHashCode()) +
                (this.CurrentTime == 0L ? 0 : this.CurrentTime.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as CompletedBattlePassEvent);
        }

        public bool Equals(CompletedBattlePassEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.TemplateId, other.TemplateId)&&object.Equals(this.Day, other.Day)&&object.Equals(this.IsPremium, other.IsPremium)&&object.Equals(this.TopMilestone, other.TopMilestone)&&object.Equals(this.Reward, other.Reward)&&object.Equals(this.StartTime, other.StartTime)&&object.Equals(this.EndTime, other.EndTime)&&object.Equals(this.CurrentTime, other.CurrentTime);
        }

        public override string ToString()
        {
            return "CompletedBattlePassEvent"+", TemplateId: " + this.TemplateId+", Day: " + this.Day+", IsPremium: " + this.IsPremium+", TopMilestone: " + this.TopMilestone+", Reward: " + this.Reward+", StartTime: " + this.StartTime+", EndTime: " + this.EndTime+", CurrentTime: " + this.CurrentTime;
        }
    }
}
