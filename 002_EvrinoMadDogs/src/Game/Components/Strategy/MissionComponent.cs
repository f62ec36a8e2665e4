/*
 * Holds a started mission's data. Clone rebuilds the playcard and item id collections so that a
 * clone's lists change independently.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A started mission (group LOCATION): the squad, car and items sent on it.
	/// </summary>
	[Serializable]
	public sealed class MissionComponent : IComponent, ICloneable
	{
		public string TemplateId { get; set; }
		public string MissionUniqueId { get; set; }
		public List<int> PlaycardItemIds { get; set; }
		public int CarItemId { get; set; }
		public OrderedSet<int> ItemIds { get; set; }
		public string NpcCarTemplateId { get; set; }

		object ICloneable.Clone()
		{
			// MemberwiseClone alone would share both collections; the int and string fields need
			// no copy.
			var clone = (MissionComponent)MemberwiseClone();
			if (PlaycardItemIds != null) clone.PlaycardItemIds = new List<int>(PlaycardItemIds);
			if (ItemIds != null) clone.ItemIds = new OrderedSet<int>(ItemIds);
			return clone;
		}
	}
}
