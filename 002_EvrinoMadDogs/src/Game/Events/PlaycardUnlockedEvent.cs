using System.CodeDom.Compiler;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Events
{
	[GeneratedCodeAttribute("Evrino.MadDogs", "")]
	public sealed class PlaycardUnlockedEvent : System.IEquatable<PlaycardUnlockedEvent>, IEvent
	{
		public string PlaycardTemplateId { get; set; }
		public WeaponType WeaponSpecialization { get; set; }

		public PlaycardUnlockedEvent() { }

		public PlaycardUnlockedEvent(string playcardTemplateId, WeaponType weaponSpecialization)
		{
			this.PlaycardTemplateId = playcardTemplateId;
			this.WeaponSpecialization = weaponSpecialization;
		}
		
		public override int GetHashCode()
		{
			return ( PlaycardTemplateId == null ? 0 : PlaycardTemplateId.GetHashCode() ) + ( WeaponSpecialization == 0 ? 0 : WeaponSpecialization.GetHashCode() );
		}
		public override bool Equals(object value)
		{
			return this.Equals(value as PlaycardUnlockedEvent);
		}
		public bool Equals(PlaycardUnlockedEvent other)
		{
			if (other == null) return false;
			if (object.ReferenceEquals(this, other)) return true;
			
			return System.Object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && System.Object.Equals(this.WeaponSpecialization, other.WeaponSpecialization);
		}
		public override string ToString()
		{
			return $"PlaycardUnlockedEvent, PlaycardTemplateId: {PlaycardTemplateId}, WeaponSpecialization: {WeaponSpecialization}";
		}
	}
}
