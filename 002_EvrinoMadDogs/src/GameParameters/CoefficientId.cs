namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Идентификатор игрового коэффицента
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum CoefficientId : uint {
        None = 0,
        CaseOpenTime = 1,
        RouletteRollCost = 2,
        TalentTrainingTime = 3,
        WeaponModificationInstallCost = 4,
        TalentTrainingCost = 5,
        WeaponUpgradeCost = 6,
        PlaycardUpgradeCost = 7,
        BoostCaseOpenCost = 8,
        CaseCost = 9,
        VipCost = 10,
        InAppMultiplier = 11,
        PlaycardUpgradeRewardMultiplier = 12,
        AchievementRewardMultiplier = 13,
        MultiplayerMoneyRewardMultiplier = 14,
        PlaycardTrainingCost = 15,
    }
}
