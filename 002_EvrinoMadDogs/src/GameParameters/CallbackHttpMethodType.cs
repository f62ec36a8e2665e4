using System.CodeDom.Compiler;

#pragma warning disable CS1591

namespace Evrino.MadDogs.GameParameters
{
    [GeneratedCode("devenv.exe", "0.0.0.0")]
    public enum CallbackHttpMethodType : uint
    {
        None,
        GET,
        POST
    }
}
