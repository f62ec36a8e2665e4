#region Generated Code
#pragma warning disable
using System.CodeDom.Compiler;
using GameData;
using GameData.Meta;
using GameData.Expressions;
using GameData.ComponentModel;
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
