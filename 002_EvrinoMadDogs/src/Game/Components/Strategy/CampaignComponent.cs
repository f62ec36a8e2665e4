/*
 * Tracks campaign progress: the last completed mission id, the last awarded mission id and the set
 * of all completed missions. Clone copies the set so the copy can change on its own.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public sealed class CampaignComponent : IComponent, ICloneable
	{
		public string LastCompletedMissionId;
		public string LastAwardedMissionId;
		public HashSet<string> CompletedMissionIds;

		object ICloneable.Clone()
		{
			var clone = (CampaignComponent)MemberwiseClone();
			if (CompletedMissionIds != null)
				clone.CompletedMissionIds = new HashSet<string>(CompletedMissionIds);
			return clone;
		}
	}
}
