using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// Keys of DefenceComponent.DamageReductions, which is keyed by (int)EffectAttribute: Any is the
    /// reduction of every kind of damage.
    /// </summary>
    public enum DamageType : uint
    {
        Any = EffectAttribute.DamageReduction,
        Melee = EffectAttribute.MeleeDamageReduction,
        Ranged = EffectAttribute.RangedDamageReduction,
        Explosives = EffectAttribute.ExplosivesDamageReduction,
        Fire = EffectAttribute.FireDamageReduction,
        Cold = EffectAttribute.ColdDamageReduction,
        Poison = EffectAttribute.PoisonDamageReduction
    }
}
