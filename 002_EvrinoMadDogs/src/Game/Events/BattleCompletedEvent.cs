/*
 * Carries the outcome of one finished battle as a plain property bag: map and room ids, completion
 * status, victory type, reward, and counters for turns, rounds, stars, losses, kills, attacks,
 * steps and utility item uses. Equals and GetHashCode read the same thirteen stored properties, so
 * a property added to one must be added to the other to keep equal objects hashing equally. A
 * second partial part derives flags from CompletionStatus, MapId and BattleRoomId on each read;
 * they are not stored and take no part in equality.
 */
using System;
using System.Runtime.Serialization;

namespace Evrino.MadDogs.Game.Events {
  #pragma warning disable 1591
  
  [global::System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
  public sealed partial class BattleCompletedEvent : IEvent, global::System.IEquatable<global::Evrino.MadDogs.Game.Events.BattleCompletedEvent>, Evrino.MadDogs.Game.Events.ITrackedEvent {
    /// <summary>
    /// MapId feeds IsMultiplayerMatch below, and BattleRoomId feeds IsMultiplayer, IsCampaign and
    /// IsEvent; each must be non-null before those flags are read.
    /// </summary>
    public string MapId { get; set; }
    public string BattleRoomId { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionCompletionStatus CompletionStatus { get; set; }
    public global::Evrino.MadDogs.Game.ItemsWithQuantity Reward { get; set; }
    public int TurnNumber { get; set; }
    public int RoundNumber { get; set; }
    public int Stars { get; set; }
    public int LostPlaycards { get; set; }
    public int KilledPlaycards { get; set; }
    public int AttacksMade { get; set; }
    public int StepsMade { get; set; }
    public global::Evrino.MadDogs.GameParameters.MissionVictoryType VictoryType { get; set; }
    public int UtilityItemUseCount { get; set; }
    
    /// <summary>
    /// Leaves strings and Reward null, counters at zero and enums at their default value, for use
    /// with object initializers.
    /// </summary>
    public BattleCompletedEvent () {
    }
    
    /// <summary>
    /// Copies each argument into the property of the same name with no validation; the long run of
    /// int parameters from turnNumber to stepsMade means swapped arguments still compile, so
    /// callers must keep this order.
    /// </summary>
    public BattleCompletedEvent (string mapId, string battleRoomId, global::Evrino.MadDogs.GameParameters.MissionCompletionStatus completionStatus, global::Evrino.MadDogs.Game.ItemsWithQuantity reward, int turnNumber, int roundNumber, int stars, int lostPlaycards, int killedPlaycards, int attacksMade, int stepsMade, global::Evrino.MadDogs.GameParameters.MissionVictoryType victoryType, int utilityItemUseCount) {
      this.MapId = mapId;
      this.BattleRoomId = battleRoomId;
      this.CompletionStatus = completionStatus;
      this.Reward = reward;
      this.TurnNumber = turnNumber;
      this.RoundNumber = roundNumber;
      this.Stars = stars;
      this.LostPlaycards = lostPlaycards;
      this.KilledPlaycards = killedPlaycards;
      this.AttacksMade = attacksMade;
      this.StepsMade = stepsMade;
      this.VictoryType = victoryType;
      this.UtilityItemUseCount = utilityItemUseCount;
    }
    
    /// <summary>
    /// Adds one term per property, with null or default values contributing 0. Because addition
    /// ignores order, values traded between int fields collide: TurnNumber 3 with RoundNumber 5
    /// adds 3 + 5 = 8, exactly as TurnNumber 5 with RoundNumber 3 does. Only Equals tells such
    /// events apart.
    /// </summary>
    public override int GetHashCode () {
      return
        (this.MapId == null ? 0 : this.MapId.GetHashCode()) + 
        (this.BattleRoomId == null ? 0 : this.BattleRoomId.GetHashCode()) + 
        (this.CompletionStatus == default(global::Evrino.MadDogs.GameParameters.MissionCompletionStatus) ? 0 : this.CompletionStatus.GetHashCode()) + 
        (this.Reward == null ? 0 : this.Reward.GetHashCode()) + 
        (this.TurnNumber == default(int) ? 0 : this.TurnNumber.GetHashCode()) + 
        (this.RoundNumber == default(int) ? 0 : this.RoundNumber.GetHashCode()) + 
        (this.Stars == default(int) ? 0 : this.Stars.GetHashCode()) + 
        (this.LostPlaycards == default(int) ? 0 : this.LostPlaycards.GetHashCode()) + 
        (this.KilledPlaycards == default(int) ? 0 : this.KilledPlaycards.GetHashCode()) + 
        (this.AttacksMade == default(int) ? 0 : this.AttacksMade.GetHashCode()) + 
        (this.StepsMade == default(int) ? 0 : this.StepsMade.GetHashCode()) + 
        (this.VictoryType == default(global::Evrino.MadDogs.GameParameters.MissionVictoryType) ? 0 : this.VictoryType.GetHashCode()) + 
        (this.UtilityItemUseCount == default(int) ? 0 : this.UtilityItemUseCount.GetHashCode());
    }
    
    public override bool Equals (object value) {
      // The as cast turns null or any other type into null, which the typed overload answers with
      // false.
      return this.Equals(value as global::Evrino.MadDogs.Game.Events.BattleCompletedEvent);
    }
    
    /// <summary>
    /// Compares each property with object.Equals in the listed order and stops at the first
    /// mismatch; two nulls count as equal, and Reward is compared through ItemsWithQuantity's
    /// Equals. The reference check returns early when an instance is compared with itself.
    /// </summary>
    public bool Equals (global::Evrino.MadDogs.Game.Events.BattleCompletedEvent other) {
      if (other == null) return false;
      if (object.ReferenceEquals(this, other)) return true;

      return
        object.Equals(this.MapId, other.MapId) && 
        object.Equals(this.BattleRoomId, other.BattleRoomId) && 
        object.Equals(this.CompletionStatus, other.CompletionStatus) && 
        object.Equals(this.Reward, other.Reward) && 
        object.Equals(this.TurnNumber, other.TurnNumber) && 
        object.Equals(this.RoundNumber, other.RoundNumber) && 
        object.Equals(this.Stars, other.Stars) && 
        object.Equals(this.LostPlaycards, other.LostPlaycards) && 
        object.Equals(this.KilledPlaycards, other.KilledPlaycards) && 
        object.Equals(this.AttacksMade, other.AttacksMade) && 
        object.Equals(this.StepsMade, other.StepsMade) && 
        object.Equals(this.VictoryType, other.VictoryType) && 
        object.Equals(this.UtilityItemUseCount, other.UtilityItemUseCount);
    }
    
    public override string ToString () {
      // Null strings or a null Reward print as empty text after their labels; a non-null Reward
      // prints through its own ToString.
      return "BattleCompletedEvent" + ", MapId: " + this.MapId + ", BattleRoomId: " + this.BattleRoomId + ", CompletionStatus: " + this.CompletionStatus + ", Reward: " + this.Reward + ", TurnNumber: " + this.TurnNumber + ", RoundNumber: " + this.RoundNumber + ", Stars: " + this.Stars + ", LostPlaycards: " + this.LostPlaycards + ", KilledPlaycards: " + this.KilledPlaycards + ", AttacksMade: " + this.AttacksMade + ", StepsMade: " + this.StepsMade + ", VictoryType: " + this.VictoryType + ", UtilityItemUseCount: " + this.UtilityItemUseCount;
    }
  } 
  partial  class BattleCompletedEvent {
    /// <summary>
    /// Derived from CompletionStatus on each read. Unlike the flags below it carries no
    /// IgnoreDataMember attribute; the empty setter drops any value written to it, so the getter
    /// keeps reflecting CompletionStatus.
    /// </summary>
    public Boolean IsVictory {
      get { return this.CompletionStatus == global::Evrino.MadDogs.GameParameters.MissionCompletionStatus.Victory; } 
      set { }
    }

    /// <summary>
    /// Excluded from data-contract serialization. StartsWith is called on MapId directly, so MapId
    /// must be non-null; a MapId beginning with either listed prefix in any letter case yields
    /// true.
    /// </summary>
    [IgnoreDataMember]
    public Boolean IsMultiplayerMatch
    {
      get { return this.MapId.StartsWith("Mutiplayer", StringComparison.OrdinalIgnoreCase) || this.MapId.StartsWith("Multiplayer", StringComparison.OrdinalIgnoreCase); }
      set { }
    }
    /// <summary>
    /// True when "PVP_" appears anywhere in BattleRoomId, ignoring case; a room id of "room_pvp_7"
    /// matches. Like the two flags below, the call throws when BattleRoomId is null.
    /// </summary>
    [IgnoreDataMember]
    public Boolean IsMultiplayer => this.BattleRoomId.IndexOf("PVP_", StringComparison.InvariantCultureIgnoreCase) >= 0;

    [IgnoreDataMember]
    public Boolean IsCampaign => this.BattleRoomId.IndexOf("PVE_", StringComparison.InvariantCultureIgnoreCase) >= 0;

    /// <summary>
    /// The three room checks are independent substring tests, so an id carrying more than one
    /// marker, such as "PVE_GAME_EVENT_1", makes both IsCampaign and IsEvent true.
    /// </summary>
    [IgnoreDataMember]
    public Boolean IsEvent => this.BattleRoomId.IndexOf("GAME_EVENT_", StringComparison.InvariantCultureIgnoreCase) >= 0;
  }
  #pragma warning restore 1591
}
