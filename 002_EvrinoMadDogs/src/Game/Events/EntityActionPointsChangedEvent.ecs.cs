namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityActionPointsChangedEvent : IEvent, IEquatable<EntityActionPointsChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Int32 OriginalActionPoints { get; set; }
        
        public Int32 ActionPoints { get; set; }
        
        public Int32 AttemptedValue { get; set; }
        
        public Int32 Delta { get; set; }
        
        public EntityActionPointsChangedEvent() {
        }
        
        public EntityActionPointsChangedEvent(Identity entity, Identity changeSource, Int32 originalActionPoints, Int32 actionPoints, Int32 attemptedValue, Int32 delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalActionPoints = originalActionPoints;
            this.ActionPoints = actionPoints;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalActionPoints == 0 ? 0 : this.OriginalActionPoints.GetHashCode()) + (this.ActionPoints == 0 ? 0 : this.ActionPoints.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityActionPointsChangedEvent);
        }
        
        public Boolean Equals(EntityActionPointsChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalActionPoints, other.OriginalActionPoints) && object.Equals(this.ActionPoints, other.ActionPoints) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityActionPointsChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalActionPoints: " + this.OriginalActionPoints + ", ActionPoints: " + this.ActionPoints + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
