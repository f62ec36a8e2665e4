namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    using Evrino.MadDogs.GameParameters;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityHasMovedEvent : IEvent, IEquatable<EntityHasMovedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity Mover { get; set; }
        
        public Point OldPosition { get; set; }
        
        public Point NewPosition { get; set; }
        
        public Point[] Path { get; set; }
        
        public MovementType MovementType { get; set; }
        
        public EntityHasMovedEvent() {
        }
        
        public EntityHasMovedEvent(Identity entity, Identity mover, Point oldPosition, Point newPosition, Point[] path, MovementType movementType) {
            this.Entity = entity;
            this.Mover = mover;
            this.OldPosition = oldPosition;
            this.NewPosition = newPosition;
            this.Path = path;
            this.MovementType = movementType;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.Mover == null ? 0 : this.Mover.GetHashCode()) + (this.OldPosition == default(Point) ? 0 : this.OldPosition.GetHashCode()) + (this.NewPosition == default(Point) ? 0 : this.NewPosition.GetHashCode()) + (this.Path == null ? 0 : this.Path.GetHashCode()) + ((int)this.MovementType == 0 ? 0 : this.MovementType.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityHasMovedEvent);
        }
        
        public Boolean Equals(EntityHasMovedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.Mover, other.Mover) && object.Equals(this.OldPosition, other.OldPosition) && object.Equals(this.NewPosition, other.NewPosition) && object.Equals(this.Path, other.Path) && object.Equals(this.MovementType, other.MovementType);
        }
        
        public override String ToString() {
            return "EntityHasMovedEvent, Entity: " + this.Entity + ", Mover: " + this.Mover + ", OldPosition: " + this.OldPosition + ", NewPosition: " + this.NewPosition + ", Path: " + (this.Path != null ? String.Join(", ", Array.ConvertAll<Point, String>(this.Path, (Point v) => Convert.ToString((object)v))) : "<null>") + ", MovementType: " + this.MovementType;
        }
    }
}
