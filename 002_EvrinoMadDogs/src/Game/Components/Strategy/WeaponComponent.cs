using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A weapon item: its upgrade level and the modifications installed on it.
	/// </summary>
	[Serializable]
	public sealed class WeaponComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public string TemplateId { get; set; }
		public int Level { get; set; }
		public OrderedSet<string> WeaponModificationTemplateIds { get; set; }

		object ICloneable.Clone()
		{
			var clone = (WeaponComponent)MemberwiseClone();
			if (WeaponModificationTemplateIds != null) clone.WeaponModificationTemplateIds = new OrderedSet<string>(WeaponModificationTemplateIds);
			return clone;
		}
	}
}
