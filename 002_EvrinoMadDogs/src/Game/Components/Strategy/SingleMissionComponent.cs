using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A single (chapter) mission (group SINGLEMISSION) and how often it was passed.
	/// </summary>
	[Serializable]
	public sealed class SingleMissionComponent : IComponent, ICloneable
	{
		public string TemplateMissionId { get; set; }
		public string ChapterId { get; set; }
		public int PassedCount { get; set; }
		public List<string> RequiredMissionTemplateIds { get; set; }

		object ICloneable.Clone()
		{
			var clone = (SingleMissionComponent)MemberwiseClone();
			if (RequiredMissionTemplateIds != null) clone.RequiredMissionTemplateIds = new List<string>(RequiredMissionTemplateIds);
			return clone;
		}
	}
}
