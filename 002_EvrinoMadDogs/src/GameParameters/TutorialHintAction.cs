using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum TutorialHintAction
	{
		Scene3dObject = 1,
		UiElement
	}
}
