using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical {
	/// <summary>
	/// Shots a ranged weapon has left before it must reload, out of Capacity.
	/// </summary>
	[Serializable]
	public class WeaponMagazineComponent : IComponent
	{
		public int ShotsLeft { get; set; }
		public int Capacity { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
