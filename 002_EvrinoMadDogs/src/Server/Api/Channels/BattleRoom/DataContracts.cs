// this file is generated, do not modify it

#pragma warning disable 169
#pragma warning disable 414
#pragma warning disable 1591

namespace Evrino.MadDogs.Server.Api.Channels.BattleRoom {
  using System;
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
  public sealed class BattleHeartbeatEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<BattleHeartbeatEvent> {
    public string WorldRevision {
      get; set;
    }
    public System.TimeSpan GameTime {
      get; set;
    }
    public System.DateTime ServerTime {
      get; set;
    }
    public System.TimeSpan TimeTillForcedEndOfTurn {
      get; set;
    }
    public System.TimeSpan TimeTillEndOfTurn {
      get; set;
    }
    public BattleHeartbeatEvent() { }
    public BattleHeartbeatEvent(
      string worldrevision,
      System.TimeSpan gametime,
      System.DateTime servertime,
      System.TimeSpan timetillforcedendofturn,
      System.TimeSpan timetillendofturn
      ) {
      this.WorldRevision = worldrevision;
      this.GameTime = gametime;
      this.ServerTime = servertime;
      this.TimeTillForcedEndOfTurn = timetillforcedendofturn;
      this.TimeTillEndOfTurn = timetillendofturn;
    }
    public override int GetHashCode() {
      unchecked {
        return (this.WorldRevision == null ? 0 : this.WorldRevision.GetHashCode()) +
               (this.GameTime == default(System.TimeSpan) ? 0 : this.GameTime.GetHashCode()) +
               (this.ServerTime == default(System.DateTime) ? 0 : this.ServerTime.GetHashCode()) +
               (this.TimeTillForcedEndOfTurn == default(System.TimeSpan) ? 0 : this.TimeTillForcedEndOfTurn.GetHashCode()) +
               (this.TimeTillEndOfTurn == default(System.TimeSpan) ? 0 : this.TimeTillEndOfTurn.GetHashCode());
      }
    }
    public override bool Equals(object value) {
      return this.Equals(value as BattleHeartbeatEvent);
    }
    public bool Equals(BattleHeartbeatEvent other) {
      if (other == null) return false; if (ReferenceEquals(this, other)) return true;
      return (this.WorldRevision == other.WorldRevision || (this.WorldRevision != null && this.WorldRevision.Equals(other.WorldRevision))) &&
             this.GameTime.Equals(other.GameTime) &&
             this.ServerTime.Equals(other.ServerTime) &&
             this.TimeTillForcedEndOfTurn.Equals(other.TimeTillForcedEndOfTurn) &&
             this.TimeTillEndOfTurn.Equals(other.TimeTillEndOfTurn)
      ;
    }
    public override string ToString() {
      return
        "BattleHeartbeatEvent" +
        ", WorldRevision: " + this.WorldRevision +
        ", GameTime: " + this.GameTime +
        ", ServerTime: " + this.ServerTime +
        ", TimeTillForcedEndOfTurn: " + this.TimeTillForcedEndOfTurn +
        ", TimeTillEndOfTurn: " + this.TimeTillEndOfTurn
      ;
    }
  }
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Evrino.MadDogs", "")]
  public sealed class BattleResolutionEvent : IEvent, Evrino.MadDogs.Game.Events.IEvent, IEquatable<BattleResolutionEvent> {
    public Evrino.MadDogs.Game.Components.Tactical.TeamId WinningTeam {
      get; set;
    }
    public Evrino.MadDogs.GameParameters.MissionVictoryType VictoryType {
      get; set;
    }
    public BattleResolutionEvent() { }
    public BattleResolutionEvent(
      Evrino.MadDogs.Game.Components.Tactical.TeamId winningteam,
      Evrino.MadDogs.GameParameters.MissionVictoryType victorytype
      ) {
      this.WinningTeam = winningteam;
      this.VictoryType = victorytype;
    }
    public override int GetHashCode() {
      unchecked {
        return
          (this.WinningTeam == 0 ? 0 : this.WinningTeam.GetHashCode()) +
          (this.VictoryType == 0 ? 0 : this.VictoryType.GetHashCode())
        ;
      }
    }
    public override bool Equals(object value) {
      return this.Equals(value as BattleResolutionEvent);
    }
    public bool Equals(BattleResolutionEvent other) {
      if (other == null) return false; if (ReferenceEquals(this, other)) return true;
      return
        this.WinningTeam.Equals(other.WinningTeam) &&
        this.VictoryType.Equals(other.VictoryType)
      ;
    }
    public override string ToString() {
      return
        "BattleResolutionEvent" +
        ", WinningTeam: " + this.WinningTeam +
        ", VictoryType: " + this.VictoryType
      ;
    }
  }
}

#pragma warning restore 169
#pragma warning restore 414
#pragma warning restore 1591
