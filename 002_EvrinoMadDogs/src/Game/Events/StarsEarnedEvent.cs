/*
 * Records a change in a star total as an old value, a new value stored under the name NewStart,
 * and a delta. The constructor stores all three as given and never computes Delta or checks it
 * against the other two, so a caller passing 5, 8 and 3 is responsible for 8 - 5 = 3 holding.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class StarsEarnedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.StarsEarnedEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    public int OldStars { get; set; }
    public int NewStart { get; set; }
    public int Delta { get; set; }
    
    public StarsEarnedEvent () {
    }
    
    public StarsEarnedEvent (int oldStars, int newStart, int delta) {
      this.OldStars = oldStars;
      this.NewStart = newStart;
      this.Delta = delta;
    }
    
    /// <summary>
    /// Ints hash to themselves and zero adds nothing, so the hash is OldStars + NewStart + Delta:
    /// (5, 8, 3) gives 16, the same as (8, 5, 3).
    /// </summary>
    public override int GetHashCode () {
      return
        (this.OldStars == default(int) ? 0 : this.OldStars.GetHashCode()) + 
        (this.NewStart == default(int) ? 0 : this.NewStart.GetHashCode()) + 
        (this.Delta == default(int) ? 0 : this.Delta.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.StarsEarnedEvent);
    }
    
    /// <summary>
    /// All three numbers must match for two events to be equal.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.StarsEarnedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.OldStars, other.OldStars) && 
        object.Equals(this.NewStart, other.NewStart) && 
        object.Equals(this.Delta, other.Delta);
    }
    
    public override string ToString () {
      return "StarsEarnedEvent" + ", OldStars: " + this.OldStars + ", NewStart: " + this.NewStart + ", Delta: " + this.Delta;
    }
  }
  #pragma warning restore 1591
}
