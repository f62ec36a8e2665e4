namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Объект, на который оказывает эффект
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum EffectSubject : uint
    {
        Self,
        Target,
        Impact,
    }
}
