namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityHitPointsChangedEvent : IEvent, IEquatable<EntityHitPointsChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Int32 OriginalHitPoints { get; set; }
        
        public Int32 HitPoints { get; set; }
        
        public Int32 AttemptedValue { get; set; }
        
        public Int32 Delta { get; set; }
        
        public EntityHitPointsChangedEvent() {
        }
        
        public EntityHitPointsChangedEvent(Identity entity, Identity changeSource, Int32 originalHitPoints, Int32 hitPoints, Int32 attemptedValue, Int32 delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalHitPoints = originalHitPoints;
            this.HitPoints = hitPoints;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalHitPoints == 0 ? 0 : this.OriginalHitPoints.GetHashCode()) + (this.HitPoints == 0 ? 0 : this.HitPoints.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityHitPointsChangedEvent);
        }
        
        public Boolean Equals(EntityHitPointsChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalHitPoints, other.OriginalHitPoints) && object.Equals(this.HitPoints, other.HitPoints) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityHitPointsChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalHitPoints: " + this.OriginalHitPoints + ", HitPoints: " + this.HitPoints + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
