namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum EffectApplicationMethod : uint {
        None = 0,
        Addition = 1,
        Multiplication = 2,
        Set = 3,
    }
}
