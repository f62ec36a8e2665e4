namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Виды доступных кейсов
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum CaseKind : uint {
        None = 0,
        Steel = 1,
        Silver = 2,
        Gold = 3,
        Armored = 4,
        Star = 5,
        Raid = 6,
        Daily = 7,
        Dragon = 8,
    }
}
