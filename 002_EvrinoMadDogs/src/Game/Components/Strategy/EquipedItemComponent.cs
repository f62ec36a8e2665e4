using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// Marks an item as equipped by the playcard item OwnerId.
	/// </summary>
	[Serializable]
	public sealed class EquipedItemComponent : IComponent, ICloneable
	{
		public int OwnerId { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
