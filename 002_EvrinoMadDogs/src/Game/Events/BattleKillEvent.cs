/*
 * Records a single kill in a battle: template ids and weapon types for the killing playcard and
 * the victim, the VictimIsStuff and IsTeamKill flags, which weapon, utility item or ability made
 * the kill, both sides' skin ids, and match context such as victory, multiplayer and a premium car
 * id. Every value is stored as passed. Unlike in BattleCompletedEvent, IsVictory and
 * IsMultiplayerMatch here are plain settable properties, not derived ones. Equals and GetHashCode
 * both cover all sixteen properties.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class BattleKillEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.BattleKillEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    public bool IsVictory { get; set; }
    public string PlaycardTemplateId { get; set; }
    public global::Evrino.MadDogs.GameParameters.WeaponType PlaycardWeaponType { get; set; }
    public string VictimTemplateId { get; set; }
    public global::Evrino.MadDogs.GameParameters.WeaponType VictimWeaponType { get; set; }
    public bool VictimIsStuff { get; set; }
    public bool IsTeamKill { get; set; }
    /// <summary>
    /// The three Kill*TemplateId properties are independent strings; nothing here requires exactly
    /// one of them to be set, and unset ones stay null.
    /// </summary>
    public string KillWeaponTemplateId { get; set; }
    public string KillUtilityItemTemplateId { get; set; }
    public string KillAbilityTemplateId { get; set; }
    /// <summary>
    /// Each side has both a skin id and a default skin-set id; they are stored separately and
    /// either may be null.
    /// </summary>
    public string PlaycardSkinTemplateId { get; set; }
    public string PlaycardDefaultSkinSetTemplateId { get; set; }
    public string VictimSkinTemplateId { get; set; }
    public string VictimDefaultSkinSetTemplateId { get; set; }
    /// <summary>
    /// Supplied by the caller rather than computed from a map or room id as in
    /// BattleCompletedEvent.
    /// </summary>
    public bool IsMultiplayerMatch { get; set; }
    public string PremiumCarTemplateId { get; set; }
    
    /// <summary>
    /// Leaves strings null, flags false and both weapon types at their default enum value.
    /// </summary>
    public BattleKillEvent () {
    }
    
    /// <summary>
    /// Assigns parameters to properties one to one. Ten of the sixteen parameters are strings and
    /// four are bools, so an argument in the wrong slot still compiles; this order is the contract
    /// callers must follow.
    /// </summary>
    public BattleKillEvent (bool isVictory, string playcardTemplateId, global::Evrino.MadDogs.GameParameters.WeaponType playcardWeaponType, string victimTemplateId, global::Evrino.MadDogs.GameParameters.WeaponType victimWeaponType, bool victimIsStuff, bool isTeamKill, string killWeaponTemplateId, string killUtilityItemTemplateId, string killAbilityTemplateId, string playcardSkinTemplateId, string playcardDefaultSkinSetTemplateId, string victimSkinTemplateId, string victimDefaultSkinSetTemplateId, bool isMultiplayerMatch, string premiumCarTemplateId) {
      this.IsVictory = isVictory;
      this.PlaycardTemplateId = playcardTemplateId;
      this.PlaycardWeaponType = playcardWeaponType;
      this.VictimTemplateId = victimTemplateId;
      this.VictimWeaponType = victimWeaponType;
      this.VictimIsStuff = victimIsStuff;
      this.IsTeamKill = isTeamKill;
      this.KillWeaponTemplateId = killWeaponTemplateId;
      this.KillUtilityItemTemplateId = killUtilityItemTemplateId;
      this.KillAbilityTemplateId = killAbilityTemplateId;
      this.PlaycardSkinTemplateId = playcardSkinTemplateId;
      this.PlaycardDefaultSkinSetTemplateId = playcardDefaultSkinSetTemplateId;
      this.VictimSkinTemplateId = victimSkinTemplateId;
      this.VictimDefaultSkinSetTemplateId = victimDefaultSkinSetTemplateId;
      this.IsMultiplayerMatch = isMultiplayerMatch;
      this.PremiumCarTemplateId = premiumCarTemplateId;
    }
    
    /// <summary>
    /// Sums one term per property, using 0 for null strings and default values. A true bool hashes
    /// to 1, so an event with only IsVictory true and one with only IsTeamKill true, all else
    /// equal, get the same hash. The same happens when two string properties trade values. Equals
    /// resolves such collisions.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.IsVictory == default(bool) ? 0 : this.IsVictory.GetHashCode()) + 
        (this.PlaycardTemplateId == null ? 0 : this.PlaycardTemplateId.GetHashCode()) + 
        (this.PlaycardWeaponType == default(global::Evrino.MadDogs.GameParameters.WeaponType) ? 0 : this.PlaycardWeaponType.GetHashCode()) + 
        (this.VictimTemplateId == null ? 0 : this.VictimTemplateId.GetHashCode()) + 
        (this.VictimWeaponType == default(global::Evrino.MadDogs.GameParameters.WeaponType) ? 0 : this.VictimWeaponType.GetHashCode()) + 
        (this.VictimIsStuff == default(bool) ? 0 : this.VictimIsStuff.GetHashCode()) + 
        (this.IsTeamKill == default(bool) ? 0 : this.IsTeamKill.GetHashCode()) + 
        (this.KillWeaponTemplateId == null ? 0 : this.KillWeaponTemplateId.GetHashCode()) + 
        (this.KillUtilityItemTemplateId == null ? 0 : this.KillUtilityItemTemplateId.GetHashCode()) + 
        (this.KillAbilityTemplateId == null ? 0 : this.KillAbilityTemplateId.GetHashCode()) + 
        (this.PlaycardSkinTemplateId == null ? 0 : this.PlaycardSkinTemplateId.GetHashCode()) + 
        (this.PlaycardDefaultSkinSetTemplateId == null ? 0 : this.PlaycardDefaultSkinSetTemplateId.GetHashCode()) + 
        (this.VictimSkinTemplateId == null ? 0 : this.VictimSkinTemplateId.GetHashCode()) + 
        (this.VictimDefaultSkinSetTemplateId == null ? 0 : this.VictimDefaultSkinSetTemplateId.GetHashCode()) + 
        (this.IsMultiplayerMatch == default(bool) ? 0 : this.IsMultiplayerMatch.GetHashCode()) + 
        (this.PremiumCarTemplateId == null ? 0 : this.PremiumCarTemplateId.GetHashCode());
    }
    
    public override bool Equals (object value) {
      // Anything that is not a BattleKillEvent becomes null through as and compares unequal.
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.BattleKillEvent);
    }
    
    /// <summary>
    /// Stops at the first differing property in declaration order; strings compare ordinally, and
    /// two null strings match on that property.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.BattleKillEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.IsVictory, other.IsVictory) && 
        object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && 
        object.Equals(this.PlaycardWeaponType, other.PlaycardWeaponType) && 
        object.Equals(this.VictimTemplateId, other.VictimTemplateId) && 
        object.Equals(this.VictimWeaponType, other.VictimWeaponType) && 
        object.Equals(this.VictimIsStuff, other.VictimIsStuff) && 
        object.Equals(this.IsTeamKill, other.IsTeamKill) && 
        object.Equals(this.KillWeaponTemplateId, other.KillWeaponTemplateId) && 
        object.Equals(this.KillUtilityItemTemplateId, other.KillUtilityItemTemplateId) && 
        object.Equals(this.KillAbilityTemplateId, other.KillAbilityTemplateId) && 
        object.Equals(this.PlaycardSkinTemplateId, other.PlaycardSkinTemplateId) && 
        object.Equals(this.PlaycardDefaultSkinSetTemplateId, other.PlaycardDefaultSkinSetTemplateId) && 
        object.Equals(this.VictimSkinTemplateId, other.VictimSkinTemplateId) && 
        object.Equals(this.VictimDefaultSkinSetTemplateId, other.VictimDefaultSkinSetTemplateId) && 
        object.Equals(this.IsMultiplayerMatch, other.IsMultiplayerMatch) && 
        object.Equals(this.PremiumCarTemplateId, other.PremiumCarTemplateId);
    }
    
    public override string ToString () {
      // Null ids print as empty text after their labels, and weapon types print by enum name, or
      // by number for undefined values.
      return "BattleKillEvent" + ", IsVictory: " + this.IsVictory + ", PlaycardTemplateId: " + this.PlaycardTemplateId + ", PlaycardWeaponType: " + this.PlaycardWeaponType + ", VictimTemplateId: " + this.VictimTemplateId + ", VictimWeaponType: " + this.VictimWeaponType + ", VictimIsStuff: " + this.VictimIsStuff + ", IsTeamKill: " + this.IsTeamKill + ", KillWeaponTemplateId: " + this.KillWeaponTemplateId + ", KillUtilityItemTemplateId: " + this.KillUtilityItemTemplateId + ", KillAbilityTemplateId: " + this.KillAbilityTemplateId + ", PlaycardSkinTemplateId: " + this.PlaycardSkinTemplateId + ", PlaycardDefaultSkinSetTemplateId: " + this.PlaycardDefaultSkinSetTemplateId + ", VictimSkinTemplateId: " + this.VictimSkinTemplateId + ", VictimDefaultSkinSetTemplateId: " + this.VictimDefaultSkinSetTemplateId + ", IsMultiplayerMatch: " + this.IsMultiplayerMatch + ", PremiumCarTemplateId: " + this.PremiumCarTemplateId;
    }
  }
  #pragma warning restore 1591
}
