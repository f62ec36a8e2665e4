namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class CompletedBattlePassQuestEvent : IEvent, global::System.IEquatable<CompletedBattlePassQuestEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string QuestId { get; set; }

        public string TemplateId { get; set; }

        public global::Evrino.MadDogs.GameParameters.BattlePassQuestType Type { get; set; }

        public int QuestScore { get; set; }

        public int BattlePassScore { get; set; }

        public CompletedBattlePassQuestEvent() { }

        public CompletedBattlePassQuestEvent(string questId, string templateId, global::Evrino.MadDogs.GameParameters.BattlePassQuestType type, int questScore, int battlePassScore)
        {
            this.QuestId = questId;
            this.TemplateId = templateId;
            this.Type = type;
            this.QuestScore = questScore;
            this.BattlePassScore = battlePassScore;
        }

        public override int GetHashCode()
        {
            return (this.QuestId == null ? 0 : this.QuestId.GetHashCode()) +
                (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode()) +
                (this.Type == 0 ? 0 : this.Type.GetHashCode()) +
                (this.QuestScore == 0 ? 0 : this.QuestScore.GetHashCode()) +
                (this.BattlePassScore == 0 ? 0 : this.BattlePassScore.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as CompletedBattlePassQuestEvent);
        }

        public bool Equals(CompletedBattlePassQuestEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.QuestId, other.QuestId)&&object.Equals(this.TemplateId, other.TemplateId)&&object.Equals(this.Type, other.Type)&&object.Equals(this.QuestScore, other.QuestScore)&&object.Equals(this.BattlePassScore, other.BattlePassScore);
        }

        public override string ToString()
        {
            return "CompletedBattlePassQuestEvent"+", QuestId: " + this.QuestId+", TemplateId: " + this.TemplateId+", Type: " + this.Type+", QuestScore: " + this.QuestScore+", BattlePassScore: " + this.BattlePassScore;
        }
    }
}
