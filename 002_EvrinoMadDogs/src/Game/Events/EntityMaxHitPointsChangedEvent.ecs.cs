namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityMaxHitPointsChangedEvent : IEvent, IEquatable<EntityMaxHitPointsChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Int32 OriginalMaxHitPoints { get; set; }
        
        public Int32 MaxHitPoints { get; set; }
        
        public Int32 AttemptedValue { get; set; }
        
        public Int32 Delta { get; set; }
        
        public EntityMaxHitPointsChangedEvent() {
        }
        
        public EntityMaxHitPointsChangedEvent(Identity entity, Identity changeSource, Int32 originalMaxHitPoints, Int32 maxHitPoints, Int32 attemptedValue, Int32 delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalMaxHitPoints = originalMaxHitPoints;
            this.MaxHitPoints = maxHitPoints;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalMaxHitPoints == 0 ? 0 : this.OriginalMaxHitPoints.GetHashCode()) + (this.MaxHitPoints == 0 ? 0 : this.MaxHitPoints.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityMaxHitPointsChangedEvent);
        }
        
        public Boolean Equals(EntityMaxHitPointsChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalMaxHitPoints, other.OriginalMaxHitPoints) && object.Equals(this.MaxHitPoints, other.MaxHitPoints) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityMaxHitPointsChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalMaxHitPoints: " + this.OriginalMaxHitPoints + ", MaxHitPoints: " + this.MaxHitPoints + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
