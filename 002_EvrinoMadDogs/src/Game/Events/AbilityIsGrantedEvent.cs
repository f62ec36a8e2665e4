/*
 * Carries one ability grant as a value object: three settable properties, a constructor that fills
 * them, and equality and hashing built from all three. Two events with the same template id,
 * target and source compare equal and hash alike.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class AbilityIsGrantedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.AbilityIsGrantedEvent> {
    /// <summary>
    /// Ability given to Target by Source (a car bonus, a skin set, an NPC setup or another ability).
    /// </summary>
    public string AbilityTemplateId { get; set; }
    public global::Evrino.MadDogs.Game.Components.Tactical.Identity Target { get; set; }
    public global::Evrino.MadDogs.Game.Components.Tactical.Identity Source { get; set; }
    
    public AbilityIsGrantedEvent () {
    }
    
    public AbilityIsGrantedEvent (string abilityTemplateId, global::Evrino.MadDogs.Game.Components.Tactical.Identity target, global::Evrino.MadDogs.Game.Components.Tactical.Identity source) {
      this.AbilityTemplateId = abilityTemplateId;
      this.Target = target;
      this.Source = source;
    }
    
    /// <summary>
    /// Sums the three hashes, with null counting as 0. Addition ignores order, so two events whose
    /// Target and Source are swapped hash alike even though Equals finds them different.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.AbilityTemplateId == null ? 0 : this.AbilityTemplateId.GetHashCode()) + 
        (this.Target == null ? 0 : this.Target.GetHashCode()) + 
        (this.Source == null ? 0 : this.Source.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.AbilityIsGrantedEvent);
    }
    
    /// <summary>
    /// Null gives false and the same instance gives true; otherwise each property goes through
    /// object.Equals, so two nulls count as equal.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.AbilityIsGrantedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.AbilityTemplateId, other.AbilityTemplateId) && 
        object.Equals(this.Target, other.Target) && 
        object.Equals(this.Source, other.Source);
    }
    
    /// <summary>
    /// Null properties print as empty text, because string concatenation turns null into an empty
    /// string.
    /// </summary>
    public override string ToString () {
      return "AbilityIsGrantedEvent" + ", AbilityTemplateId: " + this.AbilityTemplateId + ", Target: " + this.Target + ", Source: " + this.Source;
    }
  }
  #pragma warning restore 1591
}
