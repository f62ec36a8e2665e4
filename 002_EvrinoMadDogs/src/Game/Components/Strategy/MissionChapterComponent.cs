/*
 * Describes a mission chapter: its id, the chapter before it, its mission ids and mission template
 * ids, and whether it is complete. Clone copies both lists so the copy's lists can be edited
 * independently.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class MissionChapterComponent : IComponent, ICloneable
	{
		public string ChapterId { get; set; }
		public string PreviousChapter { get; set; }
		public List<int> MissionsIds { get; set; }
		public List<string> MissionTemplateIds { get; set; }
		public bool Complete { get; set; }
		public object Clone()
		{
			var clone = (MissionChapterComponent)MemberwiseClone();
			if (MissionsIds != null)
				clone.MissionsIds = new List<int>(MissionsIds);
			if (MissionTemplateIds != null)
				clone.MissionTemplateIds = new List<string>(MissionTemplateIds);
			return clone;
		}
	}
}
