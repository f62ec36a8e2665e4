namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.GameParameters;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class GridCellStateChangedEvent : IEvent, IEquatable<GridCellStateChangedEvent> {
        
        public Point CellPosition { get; set; }
        
        public CellState OldState { get; set; }
        
        public CellState NewState { get; set; }
        
        public GridCellStateChangedEvent() {
        }
        
        public GridCellStateChangedEvent(Point cellPosition, CellState oldState, CellState newState) {
            this.CellPosition = cellPosition;
            this.OldState = oldState;
            this.NewState = newState;
        }
        
        public override Int32 GetHashCode() {
            return (this.CellPosition == default(Point) ? 0 : this.CellPosition.GetHashCode()) + ((int)this.OldState == 0 ? 0 : this.OldState.GetHashCode()) + ((int)this.NewState == 0 ? 0 : this.NewState.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as GridCellStateChangedEvent);
        }
        
        public Boolean Equals(GridCellStateChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.CellPosition, other.CellPosition) && object.Equals(this.OldState, other.OldState) && object.Equals(this.NewState, other.NewState);
        }
        
        public override String ToString() {
            return "GridCellStateChangedEvent, CellPosition: " + this.CellPosition + ", OldState: " + this.OldState + ", NewState: " + this.NewState;
        }
    }
}
