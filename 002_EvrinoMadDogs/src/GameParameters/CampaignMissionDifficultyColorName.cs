namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Определяет цвет названия к сложности миссий в кампании.
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum CampaignMissionDifficultyColorName : uint {
        None = 0,
        Green = 1,
        Yellow = 2,
        Red = 3,
    }
}
