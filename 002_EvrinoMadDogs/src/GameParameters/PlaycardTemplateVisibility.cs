using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum PlaycardTemplateVisibility
	{
		Show = 1,
		Hide = 2
	}
}
