namespace Evrino.MadDogs.GameParameters
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Типы влияния эффектов
    /// 
    /// </summary>
    [GeneratedCodeAttribute("devenv.exe", "0.0.0.0")]
    public enum EffectAttribute : uint
    {
        None,
        HitPointsPassingArmorPoints,
        MaxHitPoints,
        ArmorPoints,
        MaxArmorPoints,
        ActionPoints,
        RangedWeaponAccuracy = 8,
        MeleeWeaponAccuracy,
        RangedWeaponDamageModifier,
        MeleeWeaponDamageModifier,
        RangedWeaponCriticalStrikeChance,
        MeleeWeaponCriticalStrikeChance,
        RangedWeaponCriticalStrikeDamageMultiplier,
        MeleeWeaponCriticalStrikeDamageMultiplier,
        ShotsInMagazine,
        MagazineCapacity,
        DamageReduction,
        MeleeDamageReduction,
        RangedDamageReduction,
        ExplosivesDamageReduction,
        FireDamageReduction,
        ColdDamageReduction,
        PoisonDamageReduction,
        HitPoints = 31,
        Speed,
        Evasion,
        MaxActionPoints,
        RangedMaximalWeaponAttackRange,
        RangedMinimalWeaponAttackRange,
        MeleeMaximalWeaponAttackRange,
        MeleeMinimalWeaponAttackRange,
        Ability,
    }
}
