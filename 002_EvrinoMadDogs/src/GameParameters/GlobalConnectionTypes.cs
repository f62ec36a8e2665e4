namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Используемые типы подключений средством взаимодействия signalr
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    [System.FlagsAttribute()]
    public enum GlobalConnectionTypes : uint {
        None = 0,
        WebSockets = 1,
        WebSocketsCustomPort = 2,
        HttpPooling = 4,
    }
}
