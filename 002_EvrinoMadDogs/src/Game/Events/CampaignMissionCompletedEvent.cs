/*
 * Holds the record of one finished campaign mission as a value object. It has three string ids
 * (mission, chapter, battle room) plus the completion status and victory type enums. Equality and
 * hashing cover all five properties, so two records match only when every id and both outcomes
 * agree. ToString lists every property for logs.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class CampaignMissionCompletedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.CampaignMissionCompletedEvent> {
    /// <summary>
    /// Completion record for a campaign mission, with the ids of its start record plus the chapter
    /// and the outcome.
    /// </summary>
    public string CampaignMissionId { get; set; }
    public string ChapterId { get; set; }
    public string BattleRoomId { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionCompletionStatus CompletionStatus { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionVictoryType VictoryType { get; set; }
    
    public CampaignMissionCompletedEvent () {
    }
    
    /// <summary>
    /// The three ids are all strings and sit next to each other, so passing them in the wrong order
    /// still compiles; keep the parameter order in step with the properties.
    /// </summary>
    public CampaignMissionCompletedEvent (string campaignMissionId, string chapterId, string battleRoomId, global::Evrino.MadDogs.GameParameters.MissionCompletionStatus completionStatus, global::Evrino.MadDogs.GameParameters.MissionVictoryType victoryType) {
      this.CampaignMissionId = campaignMissionId;
      this.ChapterId = chapterId;
      this.BattleRoomId = battleRoomId;
      this.CompletionStatus = completionStatus;
      this.VictoryType = victoryType;
    }
    
    /// <summary>
    /// Adds the member hashes, with a null string counting as 0. The enums are value types, so they
    /// need no null check and always contribute their own hash.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.CampaignMissionId == null ? 0 : this.CampaignMissionId.GetHashCode()) + 
        (this.ChapterId == null ? 0 : this.ChapterId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + 
        this.CompletionStatus.GetHashCode() + 
        this.VictoryType.GetHashCode();
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.CampaignMissionCompletedEvent);
    }
    
    /// <summary>
    /// Strings are compared through object.Equals, where two nulls count as equal; the enums are
    /// compared with ==, by their underlying values.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.CampaignMissionCompletedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.CampaignMissionId, other.CampaignMissionId) && 
        object.Equals(this.ChapterId, other.ChapterId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId) && 
        this.CompletionStatus == other.CompletionStatus && 
        this.VictoryType == other.VictoryType;
    }
    
    /// <summary>
    /// The enums print through Enum.ToString, which gives the member name, or the number when the
    /// value matches no named member.
    /// </summary>
    public override string ToString () {
      return "CampaignMissionCompletedEvent" + ", CampaignMissionId: " + this.CampaignMissionId + ", ChapterId: " + this.ChapterId + ", BattleRoomId: " + this.BattleRoomId + ", CompletionStatus: " + this.CompletionStatus + ", VictoryType: " + this.VictoryType;
    }
  }
  #pragma warning restore 1591
}
