namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EndOfTurnEvent : IEvent, IEquatable<EndOfTurnEvent> {
        
        public Int32 CurrentPlaycardId { get; set; }
        
        public TeamId CurrentTeam { get; set; }
        
        public Int32 NextPlaycardId { get; set; }
        
        public TeamId NextTeam { get; set; }
        
        public Int32 UnusedActionPoints { get; set; }
        
        public Int32 NewTurnNumber { get; set; }
        
        public Int32 NewRoundNumber { get; set; }
        
        public EndOfTurnEvent() {
        }
        
        public EndOfTurnEvent(Int32 currentPlaycardId, TeamId currentTeam, Int32 nextPlaycardId, TeamId nextTeam, Int32 unusedActionPoints, Int32 newTurnNumber, Int32 newRoundNumber) {
            this.CurrentPlaycardId = currentPlaycardId;
            this.CurrentTeam = currentTeam;
            this.NextPlaycardId = nextPlaycardId;
            this.NextTeam = nextTeam;
            this.UnusedActionPoints = unusedActionPoints;
            this.NewTurnNumber = newTurnNumber;
            this.NewRoundNumber = newRoundNumber;
        }
        
        public override Int32 GetHashCode() {
            return (this.CurrentPlaycardId == 0 ? 0 : this.CurrentPlaycardId.GetHashCode()) + ((int)this.CurrentTeam == 0 ? 0 : this.CurrentTeam.GetHashCode()) + (this.NextPlaycardId == 0 ? 0 : this.NextPlaycardId.GetHashCode()) + ((int)this.NextTeam == 0 ? 0 : this.NextTeam.GetHashCode()) + (this.UnusedActionPoints == 0 ? 0 : this.UnusedActionPoints.GetHashCode()) + (this.NewTurnNumber == 0 ? 0 : this.NewTurnNumber.GetHashCode()) + (this.NewRoundNumber == 0 ? 0 : this.NewRoundNumber.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EndOfTurnEvent);
        }
        
        public Boolean Equals(EndOfTurnEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.CurrentPlaycardId, other.CurrentPlaycardId) && object.Equals(this.CurrentTeam, other.CurrentTeam) && object.Equals(this.NextPlaycardId, other.NextPlaycardId) && object.Equals(this.NextTeam, other.NextTeam) && object.Equals(this.UnusedActionPoints, other.UnusedActionPoints) && object.Equals(this.NewTurnNumber, other.NewTurnNumber) && object.Equals(this.NewRoundNumber, other.NewRoundNumber);
        }
        
        public override String ToString() {
            return "EndOfTurnEvent, CurrentPlaycardId: " + this.CurrentPlaycardId + ", CurrentTeam: " + this.CurrentTeam + ", NextPlaycardId: " + this.NextPlaycardId + ", NextTeam: " + this.NextTeam + ", UnusedActionPoints: " + this.UnusedActionPoints + ", NewTurnNumber: " + this.NewTurnNumber + ", NewRoundNumber: " + this.NewRoundNumber;
        }
    }
}
