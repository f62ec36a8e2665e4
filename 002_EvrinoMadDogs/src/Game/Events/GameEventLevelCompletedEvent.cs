using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class GameEventLevelCompletedEvent : IEvent, System.IEquatable<GameEventLevelCompletedEvent>
    {
        public string EventId { get; set; }

        public string StageId { get; set; }

        public string EventLevelId { get; set; }

        public string BattleRoomId { get; set; }

        public MissionCompletionStatus CompletionStatus { get; set; }

        public MissionVictoryType VictoryType { get; set; }

        public GameEventLevelCompletedEvent()
        {
        }

        public GameEventLevelCompletedEvent(string eventId, string stageId, string eventLevelId, string battleRoomId, MissionCompletionStatus completionStatus, MissionVictoryType victoryType)
        {
            this.EventId = eventId;
            this.StageId = stageId;
            this.EventLevelId = eventLevelId;
            this.BattleRoomId = battleRoomId;
            this.CompletionStatus = completionStatus;
            this.VictoryType = victoryType;
        }

        public override int GetHashCode()
        {
            return (this.EventId == null ? 0 : this.EventId.GetHashCode()) + (this.StageId == null ? 0 : this.StageId.GetHashCode()) + (this.EventLevelId == null ? 0 : this.EventLevelId.GetHashCode()) + (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + (this.CompletionStatus == default(MissionCompletionStatus) ? 0 : this.CompletionStatus.GetHashCode()) + (this.VictoryType == default(MissionVictoryType) ? 0 : this.VictoryType.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as GameEventLevelCompletedEvent);
        }

        public bool Equals(GameEventLevelCompletedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.EventId, other.EventId) && object.Equals(this.StageId, other.StageId) && object.Equals(this.EventLevelId, other.EventLevelId) && object.Equals(this.BattleRoomId, other.BattleRoomId) && object.Equals(this.CompletionStatus, other.CompletionStatus) && object.Equals(this.VictoryType, other.VictoryType);
        }

        public override string ToString()
        {
            return "GameEventLevelCompletedEvent" + ", EventId: " + this.EventId + ", StageId: " + this.StageId + ", EventLevelId: " + this.EventLevelId + ", BattleRoomId: " + this.BattleRoomId + ", CompletionStatus: " + this.CompletionStatus.ToString() + ", VictoryType: " + this.VictoryType.ToString();
        }
    }
}
