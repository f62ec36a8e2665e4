using System;
using System.CodeDom.Compiler;

#pragma warning disable CS1591

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    [Flags]
    public enum ActionType : uint
    {
        None = 0,
        moveAction = 1,
        attackAction = 2,
        abilityAction = 3,
        utilityAction = 4,
        premiumCarAction = 5
    }
}
