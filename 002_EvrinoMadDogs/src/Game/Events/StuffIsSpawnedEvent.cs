using Evrino.MadDogs.Game.Components.Tactical;
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class StuffIsSpawnedEvent : IEvent, System.IEquatable<StuffIsSpawnedEvent>
    {
        public Int32 StuffId { get; set; }

        public string StuffTemplateId { get; set; }

        public TeamId Team { get; set; }

        public Point Position { get; set; }

        public string[] AbilityTemplateIds { get; set; }

        public StuffIsSpawnedEvent()
        {
        }

        public StuffIsSpawnedEvent(Int32 stuffId, string stuffTemplateId, TeamId team, Point position, string[] abilityTemplateIds)
        {
            this.StuffId = stuffId;
            this.StuffTemplateId = stuffTemplateId;
            this.Team = team;
            this.Position = position;
            this.AbilityTemplateIds = abilityTemplateIds;
        }

        public override int GetHashCode()
        {
            return (this.StuffId == 0 ? 0 : this.StuffId.GetHashCode()) + (this.StuffTemplateId == null ? 0 : this.StuffTemplateId.GetHashCode()) + (this.Team == default(TeamId) ? 0 : this.Team.GetHashCode()) + (this.Position == default(Point) ? 0 : this.Position.GetHashCode()) + (this.AbilityTemplateIds == null ? 0 : this.AbilityTemplateIds.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as StuffIsSpawnedEvent);
        }

        public bool Equals(StuffIsSpawnedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.StuffId, other.StuffId) && object.Equals(this.StuffTemplateId, other.StuffTemplateId) && object.Equals(this.Team, other.Team) && object.Equals(this.Position, other.Position) && object.Equals(this.AbilityTemplateIds, other.AbilityTemplateIds);
        }

        public override string ToString()
        {
            return "StuffIsSpawnedEvent" + ", StuffId: " + this.StuffId.ToString() + ", StuffTemplateId: " + this.StuffTemplateId + ", Team: " + this.Team.ToString() + ", Position: " + this.Position.ToString() + ", AbilityTemplateIds: " + (this.AbilityTemplateIds != null ? string.Join(", ", Array.ConvertAll(this.AbilityTemplateIds, v=> Convert.ToString(v))) : "<null>");
        }
    }
}
