namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class BattlePassQuestCompletedEvent : IEvent, global::System.IEquatable<BattlePassQuestCompletedEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string QuestId { get; set; }

        public string QuestTemplateId { get; set; }

        public string BattlePassTemplateId { get; set; }

        public int Day { get; set; }

        public global::Evrino.MadDogs.GameParameters.BattlePassQuestType Type { get; set; }

        public float Progress { get; set; }

        public int CurrentCount { get; set; }

        public int CountToComplete { get; set; }

        public BattlePassQuestCompletedEvent() { }

        public BattlePassQuestCompletedEvent(string questId, string questTemplateId, string battlePassTemplateId, int day, global::Evrino.MadDogs.GameParameters.BattlePassQuestType type, float progress, int currentCount, int countToComplete)
        {
            this.QuestId = questId;
            this.QuestTemplateId = questTemplateId;
            this.BattlePassTemplateId = battlePassTemplateId;
            this.Day = day;
            this.Type = type;
            this.Progress = progress;
            this.CurrentCount = currentCount;
            this.CountToComplete = countToComplete;
        }

        public override int GetHashCode()
        {
            return (this.QuestId == null ? 0 : this.QuestId.GetHashCode()) +
                (this.QuestTemplateId == null ? 0 : this.QuestTemplateId.GetHashCode()) +
                (this.BattlePassTemplateId == null ? 0 : this.BattlePassTemplateId.GetHashCode()) +
                (this.Day == 0 ? 0 : this.Day.GetHashCode()) +
                (this.Type == 0 ? 0 : this.Type.GetHashCode()) +
                (this.Progress == 0 ? 0 : this.Progress.GetHashCode()) +
                (this.CurrentCount == 0 ? 0 : this.CurrentCount.GetHashCode()) +
                (this.CountToComplete == 0 ? 0 : this.CountToComplete.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as BattlePassQuestCompletedEvent);
        }

        public bool Equals(BattlePassQuestCompletedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.QuestId, other.QuestId)&&object.Equals(this.QuestTemplateId, other.QuestTemplateId)&&object.Equals(this.BattlePassTemplateId, other.BattlePassTemplateId)&&object.Equals(this.Day, other.Day)&&object.Equals(this.Type, other.Type)&&object.Equals(this.Progress, other.Progress)&&object.Equals(this.CurrentCount, other.CurrentCount)&&object.Equals(this.CountToComplete, other.CountToComplete);
        }

        public override string ToString()
        {
            return "BattlePassQuestCompletedEvent"+", QuestId: " + this.QuestId+", QuestTemplateId: " + this.QuestTemplateId+", BattlePassTemplateId: " + this.BattlePassTemplateId+", Day: " + this.Day+", Type: " + this.Type+", Progress: " + this.Progress+", CurrentCount: " + this.CurrentCount+", CountToComplete: " + this.CountToComplete;
        }
    }
}
