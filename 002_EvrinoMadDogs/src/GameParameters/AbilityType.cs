using System.CodeDom.Compiler;

#pragma warning disable CS1591

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public enum AbilityType : uint
    {
        None = 0,
        Self = 2,
        Targeted = 3,
        Ground = 4
    }
}
