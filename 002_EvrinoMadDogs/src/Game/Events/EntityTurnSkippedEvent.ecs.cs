namespace Evrino.MadDogs.Game.Events {
    using System;
    using System.CodeDom.Compiler;
    using Evrino.MadDogs.Game;
    using Evrino.MadDogs.Game.Components.Tactical;
    
    
    [GeneratedCodeAttribute("Evrino.MadDogs", "")]
    public sealed class EntityTurnSkippedEvent : IEvent, IEquatable<EntityTurnSkippedEvent> {
        
        public Identity Entity { get; set; }
        
        public String Reason { get; set; }
        
        public EntityTurnSkippedEvent() {
        }
        
        public EntityTurnSkippedEvent(Identity entity, String reason) {
            this.Entity = entity;
            this.Reason = reason;
        }
        
        public override Int32 GetHashCode() {
            return (this.Entity == null ? 0 : this.Entity.GetHashCode()) + (this.Reason == null ? 0 : this.Reason.GetHashCode());
        }
        
        public override Boolean Equals(Object value) {
            return this.Equals(value as EntityTurnSkippedEvent);
        }
        
        public Boolean Equals(EntityTurnSkippedEvent other) {
            if ((object)other == null) {
                return false;
            }
             else if ((object)this == (object)other) {
                return true;
            }
            return object.Equals(this.Entity, other.Entity) && object.Equals(this.Reason, other.Reason);
        }
        
        public override String ToString() {
            return "EntityTurnSkippedEvent, Entity: " + this.Entity + ", Reason: " + this.Reason;
        }
    }
}
