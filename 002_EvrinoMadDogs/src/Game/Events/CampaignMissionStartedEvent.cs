/*
 * Describes the start of a campaign mission: mission and room ids, the playcard and item template
 * ids taken in, their counts, and the car id. Counts and arrays are stored side by side with no
 * check that PlaycardCount equals PlaycardTemplateIds.Length or that ItemsCount equals
 * ItemTemplateIds.Length. The arrays are held as references, which shapes equality, hashing and
 * string output.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class CampaignMissionStartedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.CampaignMissionStartedEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    public string CampaignMissionId { get; set; }
    public string BattleRoomId { get; set; }
    public int PlaycardCount { get; set; }
    public int ItemsCount { get; set; }
    /// <summary>
    /// The constructor stores the caller's array instance rather than a copy, so later changes to
    /// that array show through this event.
    /// </summary>
    public string[] PlaycardTemplateIds { get; set; }
    public string[] ItemTemplateIds { get; set; }
    public string CarTemplateId { get; set; }
    
    public CampaignMissionStartedEvent () {
    }
    
    /// <summary>
    /// Assigns each argument unchanged, including the array references.
    /// </summary>
    public CampaignMissionStartedEvent (string campaignMissionId, string battleRoomId, int playcardCount, int itemsCount, string[] playcardTemplateIds, string[] itemTemplateIds, string carTemplateId) {
      this.CampaignMissionId = campaignMissionId;
      this.BattleRoomId = battleRoomId;
      this.PlaycardCount = playcardCount;
      this.ItemsCount = itemsCount;
      this.PlaycardTemplateIds = playcardTemplateIds;
      this.ItemTemplateIds = itemTemplateIds;
      this.CarTemplateId = carTemplateId;
    }
    
    /// <summary>
    /// Array terms use the arrays' reference-based hashes, so two events holding separate arrays
    /// with the same ids usually hash differently.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.CampaignMissionId == null ? 0 : this.CampaignMissionId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + 
        (this.PlaycardCount == default(int) ? 0 : this.PlaycardCount.GetHashCode()) + 
        (this.ItemsCount == default(int) ? 0 : this.ItemsCount.GetHashCode()) + 
        (this.PlaycardTemplateIds == null ? 0 : this.PlaycardTemplateIds.GetHashCode()) + 
        (this.ItemTemplateIds == null ? 0 : this.ItemTemplateIds.GetHashCode()) + 
        (this.CarTemplateId == null ? 0 : this.CarTemplateId.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.CampaignMissionStartedEvent);
    }
    
    /// <summary>
    /// object.Equals on arrays compares references, so equality needs the very same array instances
    /// or two nulls; two events each built with new[] { "a" } are unequal even when every other
    /// property matches.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.CampaignMissionStartedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.CampaignMissionId, other.CampaignMissionId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId) && 
        object.Equals(this.PlaycardCount, other.PlaycardCount) && 
        object.Equals(this.ItemsCount, other.ItemsCount) && 
        object.Equals(this.PlaycardTemplateIds, other.PlaycardTemplateIds) && 
        object.Equals(this.ItemTemplateIds, other.ItemTemplateIds) && 
        object.Equals(this.CarTemplateId, other.CarTemplateId);
    }
    
    public override string ToString () {
      // Each array is joined with ", ", and a null array prints as "<null>"; a null element
      // becomes empty text, so { "a", null } prints "a, ".
      return "CampaignMissionStartedEvent" + ", CampaignMissionId: " + this.CampaignMissionId + ", BattleRoomId: " + this.BattleRoomId + ", PlaycardCount: " + this.PlaycardCount + ", ItemsCount: " + this.ItemsCount + ", PlaycardTemplateIds: " + (this.PlaycardTemplateIds != null ? global::System.String.Join(", ", global::System.Array.ConvertAll(this.PlaycardTemplateIds, v => global::System.Convert.ToString(v))): "<null>") + ", ItemTemplateIds: " + (this.ItemTemplateIds != null ? global::System.String.Join(", ", global::System.Array.ConvertAll(this.ItemTemplateIds, v => global::System.Convert.ToString(v))): "<null>") + ", CarTemplateId: " + this.CarTemplateId;
    }
  }
  #pragma warning restore 1591
}
