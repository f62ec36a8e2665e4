namespace Evrino.MadDogs.Game.Components.Tactical
{
    using System;

    /// <summary>
    /// Weapon Effect
    /// </summary>
    [Serializable]
    public sealed class WeaponEffect
    {
    }
}
