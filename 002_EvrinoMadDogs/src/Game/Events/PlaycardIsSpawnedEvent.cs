using Evrino.MadDogs.Game.Components.Tactical;
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class PlaycardIsSpawnedEvent : IEvent, System.IEquatable<PlaycardIsSpawnedEvent>
    {
        public Int32 PlaycardId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public TeamId Team { get; set; }

        public Point Position { get; set; }

        public string[] AbilityTemplateIds { get; set; }

        public PlaycardIsSpawnedEvent()
        {
        }

        public PlaycardIsSpawnedEvent(Int32 playcardId, string playcardTemplateId, TeamId team, Point position, string[] abilityTemplateIds)
        {
            this.PlaycardId = playcardId;
            this.PlaycardTemplateId = playcardTemplateId;
            this.Team = team;
            this.Position = position;
            this.AbilityTemplateIds = abilityTemplateIds;
        }

        public override int GetHashCode()
        {
            return (this.PlaycardId == 0 ? 0 : this.PlaycardId.GetHashCode()) + (this.PlaycardTemplateId == null ? 0 : this.PlaycardTemplateId.GetHashCode()) + (this.Team == default(TeamId) ? 0 : this.Team.GetHashCode()) + (this.Position == default(Point) ? 0 : this.Position.GetHashCode()) + (this.AbilityTemplateIds == null ? 0 : this.AbilityTemplateIds.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as PlaycardIsSpawnedEvent);
        }

        public bool Equals(PlaycardIsSpawnedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.PlaycardId, other.PlaycardId) && object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && object.Equals(this.Team, other.Team) && object.Equals(this.Position, other.Position) && object.Equals(this.AbilityTemplateIds, other.AbilityTemplateIds);
        }

        public override string ToString()
        {
            return "PlaycardIsSpawnedEvent" + ", PlaycardId: " + this.PlaycardId.ToString() + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", Team: " + this.Team.ToString() + ", Position: " + this.Position.ToString() + ", AbilityTemplateIds: " + (this.AbilityTemplateIds != null ? string.Join(", ", Array.ConvertAll(this.AbilityTemplateIds, v=> Convert.ToString(v))) : "<null>");
        }
    }
}
