namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityDamageReductionChangedEvent : IEvent, IEquatable<EntityDamageReductionChangedEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity ChangeSource { get; set; }
        
        public Single OriginalDamageReduction { get; set; }
        
        public Single DamageReduction { get; set; }
        
        public Single AttemptedValue { get; set; }
        
        public Single Delta { get; set; }
        
        public EntityDamageReductionChangedEvent() {
        }
        
        public EntityDamageReductionChangedEvent(Identity entity, Identity changeSource, Single originalDamageReduction, Single damageReduction, Single attemptedValue, Single delta) {
            this.Entity = entity;
            this.ChangeSource = changeSource;
            this.OriginalDamageReduction = originalDamageReduction;
            this.DamageReduction = damageReduction;
            this.AttemptedValue = attemptedValue;
            this.Delta = delta;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode()) + (this.OriginalDamageReduction == 0 ? 0 : this.OriginalDamageReduction.GetHashCode()) + (this.DamageReduction == 0 ? 0 : this.DamageReduction.GetHashCode()) + (this.AttemptedValue == 0 ? 0 : this.AttemptedValue.GetHashCode()) + (this.Delta == 0 ? 0 : this.Delta.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityDamageReductionChangedEvent);
        }
        
        public Boolean Equals(EntityDamageReductionChangedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.ChangeSource, other.ChangeSource) && object.Equals(this.OriginalDamageReduction, other.OriginalDamageReduction) && object.Equals(this.DamageReduction, other.DamageReduction) && object.Equals(this.AttemptedValue, other.AttemptedValue) && object.Equals(this.Delta, other.Delta);
        }
        
        public override String ToString() {
            return "EntityDamageReductionChangedEvent, Entity: " + this.Entity + ", ChangeSource: " + this.ChangeSource + ", OriginalDamageReduction: " + this.OriginalDamageReduction + ", DamageReduction: " + this.DamageReduction + ", AttemptedValue: " + this.AttemptedValue + ", Delta: " + this.Delta;
        }
    }
}
