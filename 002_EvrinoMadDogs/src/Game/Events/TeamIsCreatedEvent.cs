using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class TeamIsCreatedEvent : IEvent, System.IEquatable<TeamIsCreatedEvent>
    {
        public TeamId Team { get; set; }

        public bool HasFirstTurn { get; set; }

        public TeamIsCreatedEvent()
        {
        }

        public TeamIsCreatedEvent(TeamId team, bool hasFirstTurn)
        {
            this.Team = team;
            this.HasFirstTurn = hasFirstTurn;
        }

        public override int GetHashCode()
        {
            return (this.Team == default(TeamId) ? 0 : this.Team.GetHashCode()) + (this.HasFirstTurn == false ? 0 : this.HasFirstTurn.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as TeamIsCreatedEvent);
        }

        public bool Equals(TeamIsCreatedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.Team, other.Team) && object.Equals(this.HasFirstTurn, other.HasFirstTurn);
        }

        public override string ToString()
        {
            return "TeamIsCreatedEvent" + ", Team: " + this.Team.ToString() + ", HasFirstTurn: " + this.HasFirstTurn.ToString();
        }
    }
}
