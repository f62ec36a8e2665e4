/*
 * Holds an item's current Occupation; Clone returns a shallow memberwise copy.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public sealed class OccupationComponent : IComponent, ICloneable
	{
		public Occupation Occupation { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
