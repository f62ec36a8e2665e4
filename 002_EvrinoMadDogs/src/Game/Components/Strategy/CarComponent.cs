/*
 * A car item's id, template and squad flag; Clone makes a shallow memberwise copy.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public sealed class CarComponent : IComponent, ICloneable
	{
		public int Id { get; set; }
		public string TemplateId { get; set; }
		public bool IsInSquad { get; set; }

		object ICloneable.Clone()
		{
			return MemberwiseClone();
		}
	}
}
