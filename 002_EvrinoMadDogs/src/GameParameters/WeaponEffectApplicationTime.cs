using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	
	[Flags]
	[GeneratedCode("Charon", "custom")]
	public enum WeaponEffectApplicationTime
	{
		Never = 0,
		Hit = 1,
		Miss = 2,
		CriticalStrike = 4
	}
}
