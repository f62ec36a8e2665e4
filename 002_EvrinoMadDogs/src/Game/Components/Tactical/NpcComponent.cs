/*
 * Marks an entity as an NPC and keeps the NPC's template id.
 */
using System;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Tactical
{
	[Serializable]
	public sealed class NpcComponent : IComponent, ICloneable
	{
		public string TemplateId { get; set; }
		object ICloneable.Clone() => MemberwiseClone();
	}
}
