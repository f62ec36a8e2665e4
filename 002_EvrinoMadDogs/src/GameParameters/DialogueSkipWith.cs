using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum DialogueSkipWith
	{
		Button = 1,
		ClickAnyWhere = 2,
		EnterName = 3
	}
}
