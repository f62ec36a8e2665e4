/*
 * Holds an entity's hit points, maximum hit points, hit count and dead flag; Clone is a plain
 * shallow copy.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public class HealthComponent : IComponent, ICloneable
	{
		public int MaxHitPoints { get; set; }
		public int HitPoints { get; set; }
		public int HitCount { get; set; }
		public bool IsDead { get; set; }
		object ICloneable.Clone() => MemberwiseClone();
	}
}
