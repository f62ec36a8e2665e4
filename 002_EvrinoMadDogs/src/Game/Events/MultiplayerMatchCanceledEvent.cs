/*
 * Describes a canceled multiplayer match by map id and battle room id, with value equality over
 * both strings.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class MultiplayerMatchCanceledEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.MultiplayerMatchCanceledEvent> {
    public string MapId { get; set; }
    public string BattleRoomId { get; set; }
    
    public MultiplayerMatchCanceledEvent () {
    }
    
    /// <summary>
    /// Unlike BattleCompletedEvent, this derives no flags from the ids; it only stores them.
    /// </summary>
    public MultiplayerMatchCanceledEvent (string mapId, string battleRoomId) {
      this.MapId = mapId;
      this.BattleRoomId = battleRoomId;
    }
    
    /// <summary>
    /// Null ids add 0; because the two hashes are summed, swapping the MapId and BattleRoomId
    /// values yields the same hash.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.MapId == null ? 0 : this.MapId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.MultiplayerMatchCanceledEvent);
    }
    
    /// <summary>
    /// Both strings must match ordinally, with null matching null.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.MultiplayerMatchCanceledEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.MapId, other.MapId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId);
    }
    
    public override string ToString () {
      return "MultiplayerMatchCanceledEvent" + ", MapId: " + this.MapId + ", BattleRoomId: " + this.BattleRoomId;
    }
  }
  #pragma warning restore 1591
}
