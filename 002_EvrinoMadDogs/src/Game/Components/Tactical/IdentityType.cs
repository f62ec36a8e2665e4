/*
 * Lists the kinds of thing an Identity can name; None is 0, so an unset IdentityType field reads
 * as None.
 */
namespace Evrino.MadDogs.Game.Components.Tactical
{
    /// <summary>
    /// What an <see cref="Identity"/> names.
    /// </summary>
    public enum IdentityType
    {
        None = 0,
        Playcard,
        Stuff,
        Car,
        Team,
        Ability,
        Effect,
        Weapon,
        UtilityItem,
        AmmoItem,
        ArmorItem,
        PlaycardEquipment,
        SkinSet,
        Talent
    }
}
