namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Метод комбинирования значения за длительность
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum CombinationMethod : uint {
        Sum = 0,
        Max = 1,
        Min = 2,
        Multiplication = 3,
    }
}
