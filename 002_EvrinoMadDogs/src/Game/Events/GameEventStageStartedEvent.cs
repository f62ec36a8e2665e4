using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventStageStartedEvent : IEvent, IEquatable<GameEventStageStartedEvent>
    {
        public string EventId { get;          set; }
        public string StageId { get;          set; }
        public string PreviousStageId { get;  set; }

        public GameEventStageStartedEvent() { }
        public GameEventStageStartedEvent(string eventId, string stageId, string previousStageId)
        {
            this.EventId = eventId;
            this.StageId = stageId;
            this.PreviousStageId = previousStageId;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) +
                (this.StageId == null ? 0 : this.StageId.GetHashCode()) +
                (this.PreviousStageId == null ? 0 : this.PreviousStageId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventStageStartedEvent);
        }

        /// <summary>
        /// Check equality with another GameEventStageStartedEvent
        /// </summary>
        /// <param name="other">A instance of GameEventStageStartedEvent to compare</param>
        /// <returns>true if all fields of GameEventStageStartedEvent equals</returns>
        public bool Equals(GameEventStageStartedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.EventId, other.EventId)) &&
                (Equals(this.StageId, other.StageId)) &&
                (Equals(this.PreviousStageId, other.PreviousStageId));
        }

        public override string ToString()
        {
            return "GameEventStageStartedEvent" +
                ", EventId: " + this.EventId +
                ", StageId: " + this.StageId +
                ", PreviousStageId: " + this.PreviousStageId;
        }
    }
}
