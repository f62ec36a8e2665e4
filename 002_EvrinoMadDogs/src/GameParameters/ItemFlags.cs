namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Перечень характеристик предметов
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum ItemFlags : uint {
        None = 0,
        NotStackable = 1,
        FreeGiven = 2,
        NotTradeable = 4,
        NotDeletable = 8,
        NotDroppedInCase = 16,
        NotDroppedInRoulette = 32,
    }
}
