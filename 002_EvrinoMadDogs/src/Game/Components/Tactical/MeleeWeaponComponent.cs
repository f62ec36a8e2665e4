/*
 * Adds no members to WeaponComponent; the subclass type alone marks a weapon as melee.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class MeleeWeaponComponent : WeaponComponent, IComponent
	{
		public MeleeWeaponComponent()
		{
		}
	}
}
