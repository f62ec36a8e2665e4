#region Generated Code
#pragma warning disable
using System.CodeDom.Compiler;
namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("Charon", "custom")]
	public enum AiActionType
	{
        Idling = 0,
		Movement = 1,
		Attack = 2,
		AbilityUse = 3,
	}
}
#pragma warning restore
#endregion
