/*
 * Holds an entity's current and maximum armor points; Clone is a shallow copy.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class ArmorComponent : IComponent, ICloneable
	{
		public int MaxArmorPoints { get; set; }
		public int ArmorPoints { get; set; }
		object ICloneable.Clone() => MemberwiseClone();
	}
}
