namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class DroppedBattlePassQuestEvent : IEvent, global::System.IEquatable<DroppedBattlePassQuestEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string QuestId { get; set; }

        public string TemplateId { get; set; }

        public string BattlePassTemplateId { get; set; }

        public global::Evrino.MadDogs.GameParameters.BattlePassQuestType Type { get; set; }

        public int CountToComplete { get; set; }

        public int CurrentCount { get; set; }

        public long EndTime { get; set; }

        public long CurrentTime { get; set; }

        public DroppedBattlePassQuestEvent() { }

        public DroppedBattlePassQuestEvent(string questId, string templateId, string battlePassTemplateId, global::Evrino.MadDogs.GameParameters.BattlePassQuestType type, int countToComplete, int currentCount, long endTime, long currentTime)
        {
            this.QuestId = questId;
            this.TemplateId = templateId;
            this.BattlePassTemplateId = battlePassTemplateId;
            this.Type = type;
            this.CountToComplete = countToComplete;
            this.CurrentCount = currentCount;
            this.EndTime = endTime;
            this.CurrentTime = currentTime;
        }

        public override int GetHashCode()
        {
            return (this.QuestId == null ? 0 : this.QuestId.GetHashCode()) +
                (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode()) +
                (this.BattlePassTemplateId == null ? 0 : this.BattlePassTemplateId.GetHashCode()) +
                (this.Type == 0 ? 0 : this.Type.GetHashCode()) +
                (this.CountToComplete == 0 ? 0 : this.CountToComplete.GetHashCode()) +
                (this.CurrentCount == 0 ? 0 : this.CurrentCount.GetHashCode()) +
                (this.EndTime == 0L ? 0 : this.EndTime.GetHashCode()) +
                (this.CurrentTime == 0L ? 0 : this.CurrentTime.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as DroppedBattlePassQuestEvent);
        }

        public bool Equals(DroppedBattlePassQuestEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.QuestId, other.QuestId)&&object.Equals(this.TemplateId, other.TemplateId)&&object.Equals(this.BattlePassTemplateId, other.BattlePassTemplateId)&&object.Equals(this.Type, other.Type)&&object.Equals(this.CountToComplete, other.CountToComplete)&&object.Equals(this.CurrentCount, other.CurrentCount)&&object.Equals(this.EndTime, other.EndTime)&&object.Equals(this.CurrentTime, other.CurrentTime);
        }

        public override string ToString()
        {
            return "DroppedBattlePassQuestEvent"+", QuestId: " + this.QuestId+", TemplateId: " + this.TemplateId+", BattlePassTemplateId: " + this.BattlePassTemplateId+", Type: " + this.Type+", CountToComplete: " + this.CountToComplete+", CurrentCount: " + this.CurrentCount+", EndTime: " + this.EndTime+", CurrentTime: " + this.CurrentTime;
        }
    }
}
