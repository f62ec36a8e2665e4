using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.Game.Events
{
    [GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventLevelStartedEvent : IEvent, IEquatable<GameEventLevelStartedEvent>
    {
        public string EventLevelId { get;           set; }
        public string BattleRoomId { get;           set; }
        public int PlaycardCount { get;             set; }
        public int ItemsCount { get;                set; }
        public string[] PlaycardTemplateIds { get;  set; }
        public string[] ItemTemplateIds { get;      set; }
        public string CarTemplateId { get;          set; }

        public GameEventLevelStartedEvent() { }
        public GameEventLevelStartedEvent(string eventLevelId, string battleRoomId, int playcardCount, int itemsCount, string[] playcardTemplateIds, string[] itemTemplateIds, string carTemplateId)
        {
            this.EventLevelId = eventLevelId;
            this.BattleRoomId = battleRoomId;
            this.PlaycardCount = playcardCount;
            this.ItemsCount = itemsCount;
            this.PlaycardTemplateIds = playcardTemplateIds;
            this.ItemTemplateIds = itemTemplateIds;
            this.CarTemplateId = carTemplateId;
        }

        public override int GetHashCode()
        {
            return (this.EventLevelId == null ? 0 : this.EventLevelId.GetHashCode()) +
                (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) +
                this.PlaycardCount.GetHashCode() +
                this.ItemsCount.GetHashCode() +
                (this.PlaycardTemplateIds == null ? 0 : this.PlaycardTemplateIds.GetHashCode()) +
                (this.ItemTemplateIds == null ? 0 : this.ItemTemplateIds.GetHashCode()) +
                (this.CarTemplateId == null ? 0 : this.CarTemplateId.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventLevelStartedEvent);
        }

        /// <summary>
        /// Check equality with another GameEventLevelStartedEvent
        /// </summary>
        /// <param name="other">A instance of GameEventLevelStartedEvent to compare</param>
        /// <returns>true if all fields of GameEventLevelStartedEvent equals</returns>
        public bool Equals(GameEventLevelStartedEvent other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            return (Equals(this.EventLevelId, other.EventLevelId)) &&
                (Equals(this.BattleRoomId, other.BattleRoomId)) &&
                (Equals(this.PlaycardCount, other.PlaycardCount)) &&
                (Equals(this.ItemsCount, other.ItemsCount)) &&
                (Equals(this.PlaycardTemplateIds, other.PlaycardTemplateIds)) &&
                (Equals(this.ItemTemplateIds, other.ItemTemplateIds)) &&
                (Equals(this.CarTemplateId, other.CarTemplateId));
        }

        public override string ToString()
        {
            return "GameEventLevelStartedEvent" +
                ", EventLevelId: " + this.EventLevelId +
                ", BattleRoomId: " + this.BattleRoomId +
                ", PlaycardCount: " + this.PlaycardCount +
                ", ItemsCount: " + this.ItemsCount +
                ", PlaycardTemplateIds: " + (this.PlaycardTemplateIds != null ? String.Join(", ", Array.ConvertAll<String, String>(this.PlaycardTemplateIds, v => Convert.ToString(v))) : "<null>") +
                ", ItemTemplateIds: " + (this.ItemTemplateIds != null ? String.Join(", ", Array.ConvertAll<String, String>(this.ItemTemplateIds, v => Convert.ToString(v))) : "<null>") +
                ", CarTemplateId: " + this.CarTemplateId;
        }
    }
}
