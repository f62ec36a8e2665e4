namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Тип оружия
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum WeaponType : uint
    {
        
        /// <summary>
        /// Нет оружия
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Без оружия
        /// </summary>
        Unarmed = 1,
        
        /// <summary>
        /// Пистолет
        /// </summary>
        Pistol = 2,
        
        /// <summary>
        /// Пулемет
        /// </summary>
        MachineGun = 3,
        
        /// <summary>
        /// Снайперская винтовка
        /// </summary>
        SniperRifle = 5,
        
        /// <summary>
        /// Дробовик
        /// </summary>
        Shotgun = 4,
        
        /// <summary>
        /// Холодное оружие
        /// </summary>
        Melee = 6,
    }
}
