namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Направление движения ячеек поля
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum DirectionType : uint
    {
        Empty,
        LeftToRight,
        RigthToLeft,
        TopToDown,
        DownToTop,
    }
}
