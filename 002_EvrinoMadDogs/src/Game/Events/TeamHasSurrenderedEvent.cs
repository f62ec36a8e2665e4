using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TeamHasSurrenderedEvent : IEvent, System.IEquatable<TeamHasSurrenderedEvent>
    {
        public TeamId Team { get; set; }

        public int AlivePlaycardsCount { get; set; }

        public int DeadPlaycardsCount { get; set; }

        public int TurnNumber { get; set; }

        public bool IsAiControlled { get; set; }

        public TeamHasSurrenderedEvent()
        {
        }

        public TeamHasSurrenderedEvent(TeamId team, int alivePlaycardsCount, int deadPlaycardsCount, int turnNumber, bool isAiControlled)
        {
            this.Team = team;
            this.AlivePlaycardsCount = alivePlaycardsCount;
            this.DeadPlaycardsCount = deadPlaycardsCount;
            this.TurnNumber = turnNumber;
            this.IsAiControlled = isAiControlled;
        }

        public override int GetHashCode()
        {
            return (this.Team == default(TeamId) ? 0 : this.Team.GetHashCode()) + (this.AlivePlaycardsCount == 0 ? 0 : this.AlivePlaycardsCount.GetHashCode()) + (this.DeadPlaycardsCount == 0 ? 0 : this.DeadPlaycardsCount.GetHashCode()) + (this.TurnNumber == 0 ? 0 : this.TurnNumber.GetHashCode()) + (this.IsAiControlled == false ? 0 : this.IsAiControlled.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as TeamHasSurrenderedEvent);
        }

        public bool Equals(TeamHasSurrenderedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.Team, other.Team) && object.Equals(this.AlivePlaycardsCount, other.AlivePlaycardsCount) && object.Equals(this.DeadPlaycardsCount, other.DeadPlaycardsCount) && object.Equals(this.TurnNumber, other.TurnNumber) && object.Equals(this.IsAiControlled, other.IsAiControlled);
        }

        public override string ToString()
        {
            return "TeamHasSurrenderedEvent" + ", Team: " + this.Team.ToString() + ", AlivePlaycardsCount: " + this.AlivePlaycardsCount.ToString() + ", DeadPlaycardsCount: " + this.DeadPlaycardsCount.ToString() + ", TurnNumber: " + this.TurnNumber.ToString() + ", IsAiControlled: " + this.IsAiControlled.ToString();
        }
    }
}
