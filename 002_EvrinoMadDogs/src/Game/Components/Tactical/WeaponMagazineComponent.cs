using System;
namespace Evrino.MadDogs.Game.Components.Tactical {
	/// <summary>
	/// Holds no members and implements neither IComponent nor ICloneable.
	/// </summary>
	[Serializable]
	public class WeaponMagazineComponent
	{
	}
}
