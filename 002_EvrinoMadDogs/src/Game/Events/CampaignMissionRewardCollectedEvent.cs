/*
 * Marks that the reward of one campaign mission was collected, keyed only by its mission id.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class CampaignMissionRewardCollectedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.CampaignMissionRewardCollectedEvent> {
    public string CampaignMissionId { get; set; }
    
    public CampaignMissionRewardCollectedEvent () {
    }
    
    public CampaignMissionRewardCollectedEvent (string campaignMissionId) {
      this.CampaignMissionId = campaignMissionId;
    }
    
    /// <summary>
    /// The id's own string hash, or 0 when the id is null, which keeps it consistent with Equals
    /// below.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.CampaignMissionId == null ? 0 : this.CampaignMissionId.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.CampaignMissionRewardCollectedEvent);
    }
    
    /// <summary>
    /// Equal exactly when the ids are equal strings; two events with null ids are equal to each
    /// other.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.CampaignMissionRewardCollectedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.CampaignMissionId, other.CampaignMissionId);
    }
    
    public override string ToString () {
      return "CampaignMissionRewardCollectedEvent" + ", CampaignMissionId: " + this.CampaignMissionId;
    }
  }
  #pragma warning restore 1591
}
