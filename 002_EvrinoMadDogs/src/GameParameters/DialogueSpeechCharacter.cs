namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Кто сказал эту реплику
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum DialogueSpeechCharacter : uint {
        None = 0,
        LeftFirst = 1,
        LeftSecond = 2,
        RightFirst = 3,
        RightSecond = 4,
    }
}
