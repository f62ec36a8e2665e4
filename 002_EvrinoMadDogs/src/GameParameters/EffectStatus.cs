namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Идентификаторы статусов получаемых юнитами
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum EffectStatus : uint {
        None = 0,
        Burning = 1,
        Frozen = 2,
        Stunned = 4,
        Bleeding = 8,
        Poisoned = 16,
        Invisible = 32,
        Silenced = 64,
        Broken = 128,
        Rooted = 256,
        Taunted = 512,
        Hidden = 1024,
        Invulnerable = 2048,
        Disarmed = 4096,
        Placeholder = 8192,
    }
}
