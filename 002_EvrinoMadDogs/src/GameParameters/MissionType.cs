using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum MissionType
	{
		Singleplayer = 1,
		Multiplayer,
		Raid
	}
}
