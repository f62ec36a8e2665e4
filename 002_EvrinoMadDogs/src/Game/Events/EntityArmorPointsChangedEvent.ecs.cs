namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityArmorPointsChangedEvent : IEvent, IEquatable<EntityArmorPointsChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Int32 OriginalArmorPoints { get; set; }
        
        public Int32 ArmorPoints { get; set; }
        
        public Int32 AttemptedValue { get; set; }
        
        public Int32 Delta { get; set; }
        
        public EntityArmorPointsChangedEvent() {
        }
        
        public EntityArmorPointsChangedEvent(Identity entity, Identity changeSource, Int32 originalArmorPoints, Int32 armorPoints, Int32 attemptedValue, Int32 delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalArmorPoints = originalArmorPoints;
            this.ArmorPoints = armorPoints;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalArmorPoints == 0 ? 0 : this.OriginalArmorPoints.GetHashCode()) + (this.ArmorPoints == 0 ? 0 : this.ArmorPoints.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityArmorPointsChangedEvent);
        }
        
        public Boolean Equals(EntityArmorPointsChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalArmorPoints, other.OriginalArmorPoints) && object.Equals(this.ArmorPoints, other.ArmorPoints) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityArmorPointsChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalArmorPoints: " + this.OriginalArmorPoints + ", ArmorPoints: " + this.ArmorPoints + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
