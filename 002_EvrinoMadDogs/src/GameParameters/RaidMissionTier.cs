using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum RaidMissionTier
	{
		Undefined = 0,
		Easy = 1,
		Normal = 2,
		Hard = 3
	}
}
