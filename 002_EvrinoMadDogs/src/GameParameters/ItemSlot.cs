namespace Evrino.MadDogs.GameParameters {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// Тип слота
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum ItemSlot : uint {
        None = 0,
        Utility = 3,
        RangedWeapon = 4,
        MeleeWeapon = 5,
        Skin = 6,
        Armor = 7,
        Ammo = 8,
    }
}
