namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Тип награды из кейсов
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum CaseDropType : uint {
        None = 0,
        Playcards = 1,
        Weapons = 2,
        WeaponParts = 3,
        Money = 4,
        RealMoney = 5,
        Car = 6,
        Talent = 7,
        WeaponModification = 8,
        UtilityItem = 9,
        TournamentPoint = 10,
        Skin = 11,
        PlaycardEquipment = 12,
        DroneCharge = 13,
        PveEnergy = 14,
        FirstAidKit = 15,
        Chest = 16,
    }
}
