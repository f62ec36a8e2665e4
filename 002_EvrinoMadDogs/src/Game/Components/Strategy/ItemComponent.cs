using System;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// An item of the player's inventory (group ITEM); every playcard, car or weapon item has one too.
	/// </summary>
	[Serializable]
	public sealed class ItemComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public string TemplateId { get; set; }
		public ItemFlags Flags { get; set; }
		public int Quantity { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
