using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventCompletedEvent : IEvent, IEquatable<GameEventCompletedEvent>
    {
        public string EventId { get;          set; }
        public string CurrentStageId { get;   set; }
        public string NextStageLevelId { get; set; }

        public GameEventCompletedEvent() { }
        public GameEventCompletedEvent(string eventId, string currentStageId, string nextStageLevelId)
        {
            this.EventId = eventId;
            this.CurrentStageId = currentStageId;
            this.NextStageLevelId = nextStageLevelId;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) +
                (this.CurrentStageId == null ? 0 : this.CurrentStageId.GetHashCode()) +
                (this.NextStageLevelId == null ? 0 : this.NextStageLevelId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventCompletedEvent);
        }

        /// <summary>
        /// Check equality with another GameEventCompletedEvent
        /// </summary>
        /// <param name="other">A instance of GameEventCompletedEvent to compare</param>
        /// <returns>true if all fields of GameEventCompletedEvent equals</returns>
        public bool Equals(GameEventCompletedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.EventId, other.EventId)) &&
                (Equals(this.CurrentStageId, other.CurrentStageId)) &&
                (Equals(this.NextStageLevelId, other.NextStageLevelId));
        }

        public override string ToString()
        {
            return "GameEventCompletedEvent" +
                ", EventId: " + this.EventId +
                ", CurrentStageId: " + this.CurrentStageId +
                ", NextStageLevelId: " + this.NextStageLevelId;
        }
    }
}
