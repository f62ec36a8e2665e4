using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum PlaycardTemplateSex
	{
		Male = 1,
		Female = 2
	}
}
