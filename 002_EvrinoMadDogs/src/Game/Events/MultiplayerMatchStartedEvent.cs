/*
 * Describes the start of a multiplayer match: map and room ids, the playcards and items taken
 * along with their counts, the car id, the WithBot flag and two first-turn bet amounts. It mirrors
 * CampaignMissionStartedEvent with MapId in place of a mission id plus three more properties, and
 * treats its arrays the same way: stored, hashed and compared by reference. All ten properties
 * take part in Equals and GetHashCode.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class MultiplayerMatchStartedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.MultiplayerMatchStartedEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    public string MapId { get; set; }
    public string BattleRoomId { get; set; }
    /// <summary>
    /// Counts are kept beside the id arrays without being checked against their lengths.
    /// </summary>
    public int PlaycardCount { get; set; }
    public int ItemsCount { get; set; }
    public string[] PlaycardTemplateIds { get; set; }
    public string[] ItemTemplateIds { get; set; }
    public string CarTemplateId { get; set; }
    public bool WithBot { get; set; }
    /// <summary>
    /// The two bet amounts are separate ints stored exactly as given; nothing here converts between
    /// them or checks their sign.
    /// </summary>
    public int FirstTurnBetRealMoney { get; set; }
    public int FirstTurnBetMoney { get; set; }
    
    public MultiplayerMatchStartedEvent () {
    }
    
    /// <summary>
    /// Four of the ten parameters are ints, two of them adjacent bet amounts, so swapped arguments
    /// still compile; callers must follow this order exactly.
    /// </summary>
    public MultiplayerMatchStartedEvent (string mapId, string battleRoomId, int playcardCount, int itemsCount, string[] playcardTemplateIds, string[] itemTemplateIds, string carTemplateId, bool withBot, int firstTurnBetRealMoney, int firstTurnBetMoney) {
      this.MapId = mapId;
      this.BattleRoomId = battleRoomId;
      this.PlaycardCount = playcardCount;
      this.ItemsCount = itemsCount;
      this.PlaycardTemplateIds = playcardTemplateIds;
      this.ItemTemplateIds = itemTemplateIds;
      this.CarTemplateId = carTemplateId;
      this.WithBot = withBot;
      this.FirstTurnBetRealMoney = firstTurnBetRealMoney;
      this.FirstTurnBetMoney = firstTurnBetMoney;
    }
    
    /// <summary>
    /// Per-property terms are summed, so values traded between int properties collide:
    /// FirstTurnBetRealMoney 10 with FirstTurnBetMoney 0 adds 10, as does 0 with 10. A true WithBot
    /// adds 1, and the arrays add reference-based hashes.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.MapId == null ? 0 : this.MapId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + 
        (this.PlaycardCount == default(int) ? 0 : this.PlaycardCount.GetHashCode()) + 
        (this.ItemsCount == default(int) ? 0 : this.ItemsCount.GetHashCode()) + 
        (this.PlaycardTemplateIds == null ? 0 : this.PlaycardTemplateIds.GetHashCode()) + 
        (this.ItemTemplateIds == null ? 0 : this.ItemTemplateIds.GetHashCode()) + 
        (this.CarTemplateId == null ? 0 : this.CarTemplateId.GetHashCode()) + 
        (this.WithBot == default(bool) ? 0 : this.WithBot.GetHashCode()) + 
        (this.FirstTurnBetRealMoney == default(int) ? 0 : this.FirstTurnBetRealMoney.GetHashCode()) + 
        (this.FirstTurnBetMoney == default(int) ? 0 : this.FirstTurnBetMoney.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.MultiplayerMatchStartedEvent);
    }
    
    /// <summary>
    /// Array properties match only when both events hold the same array instances or both are null;
    /// the other properties compare by value.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.MultiplayerMatchStartedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.MapId, other.MapId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId) && 
        object.Equals(this.PlaycardCount, other.PlaycardCount) && 
        object.Equals(this.ItemsCount, other.ItemsCount) && 
        object.Equals(this.PlaycardTemplateIds, other.PlaycardTemplateIds) && 
        object.Equals(this.ItemTemplateIds, other.ItemTemplateIds) && 
        object.Equals(this.CarTemplateId, other.CarTemplateId) && 
        object.Equals(this.WithBot, other.WithBot) && 
        object.Equals(this.FirstTurnBetRealMoney, other.FirstTurnBetRealMoney) && 
        object.Equals(this.FirstTurnBetMoney, other.FirstTurnBetMoney);
    }
    
    public override string ToString () {
      // Formats like the campaign start event: arrays are joined with ", ", null arrays print
      // "<null>", and null strings print as empty text.
      return "MultiplayerMatchStartedEvent" + ", MapId: " + this.MapId + ", BattleRoomId: " + this.BattleRoomId + ", PlaycardCount: " + this.PlaycardCount + ", ItemsCount: " + this.ItemsCount + ", PlaycardTemplateIds: " + (this.PlaycardTemplateIds != null ? global::System.String.Join(", ", global::System.Array.ConvertAll(this.PlaycardTemplateIds, v => global::System.Convert.ToString(v))): "<null>") + ", ItemTemplateIds: " + (this.ItemTemplateIds != null ? global::System.String.Join(", ", global::System.Array.ConvertAll(this.ItemTemplateIds, v => global::System.Convert.ToString(v))): "<null>") + ", CarTemplateId: " + this.CarTemplateId + ", WithBot: " + this.WithBot + ", FirstTurnBetRealMoney: " + this.FirstTurnBetRealMoney + ", FirstTurnBetMoney: " + this.FirstTurnBetMoney;
    }
  }
  #pragma warning restore 1591
}
