/*
 * Wraps the reward granted as a multiplayer match bonus; equality and hashing rest entirely on the
 * ItemsWithQuantity value it holds.
 */
namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class MultiplayerMatchBonusRewardReceivedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.MultiplayerMatchBonusRewardReceivedEvent> {
    public global::Evrino.MadDogs.Game.ItemsWithQuantity Reward { get; set; }
    
    public MultiplayerMatchBonusRewardReceivedEvent () {
    }
    
    public MultiplayerMatchBonusRewardReceivedEvent (global::Evrino.MadDogs.Game.ItemsWithQuantity reward) {
      this.Reward = reward;
    }
    
    /// <summary>
    /// Reuses the reward's own hash, or 0 when there is no reward.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.Reward == null ? 0 : this.Reward.GetHashCode());
    }
    
    public override bool Equals (object value) {
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.MultiplayerMatchBonusRewardReceivedEvent);
    }
    
    /// <summary>
    /// Delegates to the reward's Equals through object.Equals; two events without a reward are
    /// equal.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.MultiplayerMatchBonusRewardReceivedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.Reward, other.Reward);
    }
    
    public override string ToString () {
      return "MultiplayerMatchBonusRewardReceivedEvent" + ", Reward: " + this.Reward;
    }
  }
  #pragma warning restore 1591
}
