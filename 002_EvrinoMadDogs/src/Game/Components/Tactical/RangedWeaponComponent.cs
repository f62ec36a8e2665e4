/*
 * Adds no members to WeaponComponent; the subclass type alone marks a weapon as ranged.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical 
{
	[Serializable]
	public class RangedWeaponComponent : WeaponComponent, IComponent
	{
		public RangedWeaponComponent()
		{
		}
	}
}
