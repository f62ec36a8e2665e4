namespace Evrino.MadDogs.Game.Events
{
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.Contracts;
    using global::System.Linq;
    using global::Evrino.MadDogs;

    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class ActivatedPremiumBattleEvent : IEvent, global::System.IEquatable<ActivatedPremiumBattleEvent>
    {
        // ReSharper disable UnusedAutoPropertyAccessor.Global
        // ReSharper disable MemberHidesStaticFromOuterClass
        // ReSharper disable InconsistentNaming
        // ReSharper disable AutoPropertyCanBeMadeGetOnly.Global
        // ReSharper disable ArrangeThisQualifier
        public string TemplateId { get; set; }

        public int Day { get; set; }

        public long StartTime { get; set; }

        public long CurrentTime { get; set; }

        public ActivatedPremiumBattleEvent() { }

        public ActivatedPremiumBattleEvent(string templateId, int day, long startTime, long currentTime)
        {
            this.TemplateId = templateId;
            this.Day = day;
            this.StartTime = startTime;
            this.CurrentTime = currentTime;
        }

        public override int GetHashCode()
        {
            return (this.TemplateId == null ? 0 : this.TemplateId.GetHashCode()) +
                (this.Day == 0 ? 0 : this.Day.GetHashCode()) +
                (this.StartTime == 0L ? 0 : this.StartTime.GetHashCode()) +
                (this.CurrentTime == 0L ? 0 : this.CurrentTime.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as ActivatedPremiumBattleEvent);
        }

        public bool Equals(ActivatedPremiumBattleEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.TemplateId, other.TemplateId)&&object.Equals(this.Day, other.Day)&&object.Equals(this.StartTime, other.StartTime)&&object.Equals(this.CurrentTime, other.CurrentTime);
        }

        public override string ToString()
        {
            return "ActivatedPremiumBattleEvent"+", TemplateId: " + this.TemplateId+", Day: " + this.Day+", StartTime: " + this.StartTime+", CurrentTime: " + this.CurrentTime;
        }
    }
}
