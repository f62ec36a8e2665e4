namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityMaxArmorPointsChangedEvent : IEvent, IEquatable<EntityMaxArmorPointsChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Int32 OriginalMaxArmorPoints { get; set; }
        
        public Int32 MaxArmorPoints { get; set; }
        
        public Int32 AttemptedValue { get; set; }
        
        public Int32 Delta { get; set; }
        
        public EntityMaxArmorPointsChangedEvent() {
        }
        
        public EntityMaxArmorPointsChangedEvent(Identity entity, Identity changeSource, Int32 originalMaxArmorPoints, Int32 maxArmorPoints, Int32 attemptedValue, Int32 delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalMaxArmorPoints = originalMaxArmorPoints;
            this.MaxArmorPoints = maxArmorPoints;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalMaxArmorPoints == 0 ? 0 : this.OriginalMaxArmorPoints.GetHashCode()) + (this.MaxArmorPoints == 0 ? 0 : this.MaxArmorPoints.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityMaxArmorPointsChangedEvent);
        }
        
        public Boolean Equals(EntityMaxArmorPointsChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalMaxArmorPoints, other.OriginalMaxArmorPoints) && object.Equals(this.MaxArmorPoints, other.MaxArmorPoints) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityMaxArmorPointsChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalMaxArmorPoints: " + this.OriginalMaxArmorPoints + ", MaxArmorPoints: " + this.MaxArmorPoints + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
