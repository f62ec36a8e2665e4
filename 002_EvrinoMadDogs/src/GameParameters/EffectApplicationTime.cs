namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Варианты применения эффектов
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum EffectApplicationTime : uint {
        Never = 0,
        Instant = 1,
        EveryDurationUnit = 2,
        Delayed = 3,
    }
}
