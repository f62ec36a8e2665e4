using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum WeaponModificationTemplateRestriction
	{
		None = 0,
		MeleeWeapon = 1,
		RangedWeapon
	}
}
