using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventStageEndedEvent : IEvent, IEquatable<GameEventStageEndedEvent>
    {
        public string EventId { get; set; }
        public string StageId { get; set; }

        public GameEventStageEndedEvent() { }
        public GameEventStageEndedEvent(string eventId, string stageId)
        {
            this.EventId = eventId;
            this.StageId = stageId;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) +
                (this.StageId == null ? 0 : this.StageId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventStageEndedEvent);
        }

        /// <summary>
        /// Check equality with another GameEventStageEndedEvent
        /// </summary>
        /// <param name="other">A instance of GameEventStageEndedEvent to compare</param>
        /// <returns>true if all fields of GameEventStageEndedEvent equals</returns>
        public bool Equals(GameEventStageEndedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.EventId, other.EventId)) &&
                (Equals(this.StageId, other.StageId));
        }

        public override string ToString()
        {
            return "GameEventStageEndedEvent" +
                ", EventId: " + this.EventId +
                ", StageId: " + this.StageId;
        }
    }
}
