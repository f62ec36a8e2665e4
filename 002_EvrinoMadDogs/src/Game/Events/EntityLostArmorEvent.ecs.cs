namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityLostArmorEvent : IEvent, IEquatable<EntityLostArmorEvent> {
        
        public Identity Entity { get; set; }
        
        public Identity DamageSource { get; set; }
        
        public EntityLostArmorEvent() {
        }
        
        public EntityLostArmorEvent(Identity entity, Identity damageSource) {
            this.Entity = entity;
            this.DamageSource = damageSource;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.DamageSource == null ? 0 : this.DamageSource.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityLostArmorEvent);
        }
        
        public Boolean Equals(EntityLostArmorEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.DamageSource, other.DamageSource);
        }
        
        public override String ToString() {
            return "EntityLostArmorEvent, Entity: " + this.Entity + ", DamageSource: " + this.DamageSource;
        }
    }
}
