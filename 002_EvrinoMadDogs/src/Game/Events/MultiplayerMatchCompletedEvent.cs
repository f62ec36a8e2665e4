/*
 * Reports how a multiplayer match ended: map and room ids, completion status and victory type. It
 * holds a subset of BattleCompletedEvent's properties, with no reward or counters, and derives no
 * flags, so callers test CompletionStatus directly. Equality and hashing cover all four
 * properties.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class MultiplayerMatchCompletedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.MultiplayerMatchCompletedEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    public string MapId { get; set; }
    public string BattleRoomId { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionCompletionStatus CompletionStatus { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionVictoryType VictoryType { get; set; }
    
    public MultiplayerMatchCompletedEvent () {
    }
    
    /// <summary>
    /// Stores the four values unchanged; passing default enum values and null ids leaves the object
    /// indistinguishable from one made by the parameterless constructor.
    /// </summary>
    public MultiplayerMatchCompletedEvent (string mapId, string battleRoomId, global::Evrino.MadDogs.GameParameters.MissionCompletionStatus completionStatus, global::Evrino.MadDogs.GameParameters.MissionVictoryType victoryType) {
      this.MapId = mapId;
      this.BattleRoomId = battleRoomId;
      this.CompletionStatus = completionStatus;
      this.VictoryType = victoryType;
    }
    
    /// <summary>
    /// A default enum value adds 0, as does a null string; every other value adds its own hash.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.MapId == null ? 0 : this.MapId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + 
        (this.CompletionStatus == default(global::Evrino.MadDogs.GameParameters.MissionCompletionStatus) ? 0 : this.CompletionStatus.GetHashCode()) + 
        (this.VictoryType == default(global::Evrino.MadDogs.GameParameters.MissionVictoryType) ? 0 : this.VictoryType.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.MultiplayerMatchCompletedEvent);
    }
    
    /// <summary>
    /// Enum values are boxed and compared by value, so equal statuses from different events match.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.MultiplayerMatchCompletedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.MapId, other.MapId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId) && 
        object.Equals(this.CompletionStatus, other.CompletionStatus) && 
        object.Equals(this.VictoryType, other.VictoryType);
    }
    
    public override string ToString () {
      // Enums print by name when the value is defined, otherwise by number.
      return "MultiplayerMatchCompletedEvent" + ", MapId: " + this.MapId + ", BattleRoomId: " + this.BattleRoomId + ", CompletionStatus: " + this.CompletionStatus + ", VictoryType: " + this.VictoryType;
    }
  }
  #pragma warning restore 1591
}
