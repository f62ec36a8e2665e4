using System;
using Evrino.MadDogs.Game.Components.Tactical;

namespace Evrino.MadDogs.Game.Events {
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class EntityWeaponRangedDistanceZoneChangedEvent: IEvent, IEquatable<EntityWeaponRangedDistanceZoneChangedEvent> {
		public Identity Weapon { get; set; }
		public Identity ChangeSource { get; set; }
		public Single OriginalDamageModifier { get; set; }
		public Single DamageModifier { get; set; }
		public Single AttemptedValue { get; set; }
		public Single Delta { get; set; }

		public EntityWeaponRangedDistanceZoneChangedEvent() {
		}

		public EntityWeaponRangedDistanceZoneChangedEvent(Identity weapon, Identity changeSource, Single originalDamageModifier, Single damageModifier, Single attemptedValue, Single delta) {
			this.Weapon = weapon;
			this.ChangeSource = changeSource;
			this.OriginalDamageModifier = originalDamageModifier;
			this.DamageModifier = damageModifier;
			this.AttemptedValue = attemptedValue;
			this.Delta = delta;
		}

		public override Int32 GetHashCode() {
			return (this.Weapon == null ? 0 : this.Weapon.GetHashCode())
				+ (this.ChangeSource == null ? 0 : this.ChangeSource.GetHashCode())
				+ (this.OriginalDamageModifier == 0f ? 0 : this.OriginalDamageModifier.GetHashCode())
				+ (this.DamageModifier == 0f ? 0 : this.DamageModifier.GetHashCode())
				+ (this.AttemptedValue == 0f ? 0 : this.AttemptedValue.GetHashCode())
				+ (this.Delta == 0f ? 0 : this.Delta.GetHashCode());
		}

		public override Boolean Equals(Object value) {
			return this.Equals(value as EntityWeaponRangedDistanceZoneChangedEvent);
		}

		public Boolean Equals(EntityWeaponRangedDistanceZoneChangedEvent other) {
			if(other == null) return false;
			if(Object.ReferenceEquals(this, other)) return true;

			return Object.Equals(this.Weapon, other.Weapon)
				&& Object.Equals(this.ChangeSource, other.ChangeSource)
				&& Object.Equals(this.OriginalDamageModifier, other.OriginalDamageModifier)
				&& Object.Equals(this.DamageModifier, other.DamageModifier)
				&& Object.Equals(this.AttemptedValue, other.AttemptedValue)
				&& Object.Equals(this.Delta, other.Delta);
		}

		public override String ToString() {
			return "EntityWeaponRangedDistanceZoneChangedEvent"
				+ ", Weapon: " + this.Weapon
				+ ", ChangeSource: " + this.ChangeSource
				+ ", OriginalDamageModifier: " + this.OriginalDamageModifier
				+ ", DamageModifier: " + this.DamageModifier
				+ ", AttemptedValue: " + this.AttemptedValue
				+ ", Delta: " + this.Delta;
		}
	}
}
