/*
 * Describes a canceled campaign mission by mission id and battle room id, with value equality over
 * both strings.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class CampaignMissionCanceledEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.CampaignMissionCanceledEvent> {
    public string CampaignMissionId { get; set; }
    public string BattleRoomId { get; set; }
    
    public CampaignMissionCanceledEvent () {
    }
    
    public CampaignMissionCanceledEvent (string campaignMissionId, string battleRoomId) {
      this.CampaignMissionId = campaignMissionId;
      this.BattleRoomId = battleRoomId;
    }
    
    /// <summary>
    /// Sums the two string hashes, treating null as 0; swapping the values between the two
    /// properties gives the same hash, and Equals then tells them apart.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.CampaignMissionId == null ? 0 : this.CampaignMissionId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.CampaignMissionCanceledEvent);
    }
    
    /// <summary>
    /// Both ids must match with ordinal string equality; null matches null.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.CampaignMissionCanceledEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.CampaignMissionId, other.CampaignMissionId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId);
    }
    
    public override string ToString () {
      return "CampaignMissionCanceledEvent" + ", CampaignMissionId: " + this.CampaignMissionId + ", BattleRoomId: " + this.BattleRoomId;
    }
  }
  #pragma warning restore 1591
}
