/*
 * Records the turn number at which an entity was defeated.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class DefeatedComponent : IComponent, ICloneable
	{
		public int AtTurnNumber { get; set; }
		object ICloneable.Clone() => MemberwiseClone();
	}
}
