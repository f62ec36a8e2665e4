/*
 * Describes a raid mission: its template and tier, the template before it, the car, squad power
 * and playcards it needs, and its backstory, easing flag and money reward.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// A raid mission on offer (group RAIDMISSION); ProcessId is set while the raid runs.
	/// </summary>
	[Serializable]
	public class RaidMissionComponent : IComponent
	{
		public string TemplateId { get; set; }
		public GameParameters.RaidMissionTier Tier { get; set; }
		public string PreviousTemplateId { get; set; }
		public int? ProcessId { get; set; }
		public int CarItemId { get; set; }
		public int RequiredSquadPower { get; set; }
		public List<string> RequiredPlaycardsTemplateIds { get; set; }
		public int BackstoryId { get; set; }
		public bool IsEased { get; set; }
		public int MoneyReward { get; set; }

		public RaidMissionComponent()
		{
		}

		/// <summary>
		/// Copies the required playcard list so the clone's list is separate; every other value is
		/// copied as it is.
		/// </summary>
		object ICloneable.Clone()
		{
			var clone = (RaidMissionComponent)MemberwiseClone();
			if (RequiredPlaycardsTemplateIds != null) clone.RequiredPlaycardsTemplateIds = new List<string>(RequiredPlaycardsTemplateIds);
			return clone;
		}
	}
}
