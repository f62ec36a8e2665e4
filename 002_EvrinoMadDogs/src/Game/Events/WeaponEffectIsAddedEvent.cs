using System;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events {
	[System.CodeDom.Compiler.GeneratedCode("Evrino.MadDogs", "")]
	public sealed class WeaponEffectIsAddedEvent: IEvent, IEquatable<WeaponEffectIsAddedEvent> {
		public Identity Weapon { get; set; }
		public String WeaponEffectTemplateId { get; set; }
		public WeaponEffectApplicationTime ApplicationTime { get; set; }
		public Int32? Charges { get; set; }

		public WeaponEffectIsAddedEvent() {
		}

		public WeaponEffectIsAddedEvent(Identity weapon, String weaponEffectTemplateId, WeaponEffectApplicationTime applicationTime, Int32? charges) {
			this.Weapon = weapon;
			this.WeaponEffectTemplateId = weaponEffectTemplateId;
			this.ApplicationTime = applicationTime;
			this.Charges = charges;
		}

		public override Int32 GetHashCode() {
			return (this.Weapon == null ? 0 : this.Weapon.GetHashCode())
				+ (this.WeaponEffectTemplateId == null ? 0 : this.WeaponEffectTemplateId.GetHashCode())
				+ ((Int32)this.ApplicationTime == 0 ? 0 : this.ApplicationTime.GetHashCode())
				+ (this.Charges.HasValue ? this.Charges.GetHashCode() : 0);
		}

		public override Boolean Equals(Object value) {
			return this.Equals(value as WeaponEffectIsAddedEvent);
		}

		public Boolean Equals(WeaponEffectIsAddedEvent other) {
			if(other == null) return false;
			if(Object.ReferenceEquals(this, other)) return true;

			return Object.Equals(this.Weapon, other.Weapon)
				&& Object.Equals(this.WeaponEffectTemplateId, other.WeaponEffectTemplateId)
				&& Object.Equals(this.ApplicationTime, other.ApplicationTime)
				&& Object.Equals(this.Charges, other.Charges);
		}

		public override String ToString() {
			return "WeaponEffectIsAddedEvent"
				+ ", Weapon: " + this.Weapon
				+ ", WeaponEffectTemplateId: " + this.WeaponEffectTemplateId
				+ ", ApplicationTime: " + this.ApplicationTime
				+ ", Charges: " + this.Charges;
		}
	}
}
