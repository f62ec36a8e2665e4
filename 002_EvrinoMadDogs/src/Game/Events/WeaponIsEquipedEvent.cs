using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events
{
    [System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
    public sealed class WeaponIsEquipedEvent : IEvent, System.IEquatable<WeaponIsEquipedEvent>
    {
        public Identity Weapon { get; set; }

        public WeaponIsEquipedEvent()
        {
        }

        public WeaponIsEquipedEvent(Identity weapon)
        {
            this.Weapon = weapon;
        }

        public override int GetHashCode()
        {
            return (this.Weapon == null ? 0 : this.Weapon.GetHashCode());
        }

        public override bool Equals(object value)
        {
            return this.Equals(value as WeaponIsEquipedEvent);
        }

        public bool Equals(WeaponIsEquipedEvent other)
        {
            if (other == null) return false;
            if (object.ReferenceEquals(this, other)) return true;
            return object.Equals(this.Weapon, other.Weapon);
        }

        public override string ToString()
        {
            return "WeaponIsEquipedEvent" + ", Weapon: " + this.Weapon?.ToString();
        }
    }
}
