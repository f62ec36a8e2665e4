using Evrino.MadDogs.Game.Components.Tactical;
using System;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class NpcIsSpawnedEvent : IEvent, System.IEquatable<NpcIsSpawnedEvent>
    {
        public Int32 PlaycardId { get; set; }

        public string PlaycardTemplateId { get; set; }

        public string NpcTemplateId { get; set; }

        public TeamId Team { get; set; }

        public NpcIsSpawnedEvent()
        {
        }

        public NpcIsSpawnedEvent(Int32 playcardId, string playcardTemplateId, string npcTemplateId, TeamId team)
        {
            this.PlaycardId = playcardId;
            this.PlaycardTemplateId = playcardTemplateId;
            this.NpcTemplateId = npcTemplateId;
            this.Team = team;
        }

        public override int GetHashCode()
        {
            return (this.PlaycardId == 0 ? 0 : this.PlaycardId.GetHashCode()) + (this.PlaycardTemplateId == null ? 0 : this.PlaycardTemplateId.GetHashCode()) + (this.NpcTemplateId == null ? 0 : this.NpcTemplateId.GetHashCode()) + (this.Team == default(TeamId) ? 0 : this.Team.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as NpcIsSpawnedEvent);
        }

        public bool Equals(NpcIsSpawnedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.PlaycardId, other.PlaycardId) && object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && object.Equals(this.NpcTemplateId, other.NpcTemplateId) && object.Equals(this.Team, other.Team);
        }

        public override string ToString()
        {
            return "NpcIsSpawnedEvent" + ", PlaycardId: " + this.PlaycardId.ToString() + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", NpcTemplateId: " + this.NpcTemplateId + ", Team: " + this.Team.ToString();
        }
    }
}
