using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum RaidMissionTier
	{
		Easy = 1,
		Normal = 2,
		Hard = 3
	}
}
