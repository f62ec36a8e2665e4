using System;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	
	[Flags]
	[GeneratedCode("Charon", "custom")]
	public enum AiActionTags
	{
		Neutral = 1,
		Aggressive = 2,
		Defensive = 4,
		Cowardly = 8
	}
}
