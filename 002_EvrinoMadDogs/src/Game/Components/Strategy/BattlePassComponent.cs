/*
 * Holds a player's battle pass state: timing, premium flag, score, quests, and which free and
 * premium milestones and global quests have been claimed. The end moment is derived from start and
 * duration rather than stored. Clone gives the copy its own collections.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evrino.MadDogs.Artemis.Interface;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class BattlePassComponent : IComponent, ICloneable
	{
		public string Id;
		public long StartTime;
		public BattlePassStatus Status;
		public bool IsPremium;
		public int Score;
		public long Duration;
		public List<BattlePassQuestInfo> Quests = new List<BattlePassQuestInfo>();
		public HashSet<int> ReceivedFreeMilestones = new HashSet<int>();
		public HashSet<int> ReceivedPremiumMilestones = new HashSet<int>();
		public HashSet<string> CompletedGlobalQuestIds = new HashSet<string>();

		/// <summary>
		/// Computed as StartTime + Duration, e.g. 1000 + 500 = 1500. It is excluded from
		/// data-contract serialization, so it always follows the two stored values.
		/// </summary>
		[IgnoreDataMember]
		public long EndTime => StartTime + Duration;

		object ICloneable.Clone()
		{
			var clone = (BattlePassComponent)MemberwiseClone();
			// The new list still holds the same quest objects, so quest progress changed through
			// the clone is seen by the original too.
			if (Quests != null)
				clone.Quests = new List<BattlePassQuestInfo>(Quests);
			if (ReceivedFreeMilestones != null)
				clone.ReceivedFreeMilestones = new HashSet<int>(ReceivedFreeMilestones);
			if (ReceivedPremiumMilestones != null)
				clone.ReceivedPremiumMilestones = new HashSet<int>(ReceivedPremiumMilestones);
			if (CompletedGlobalQuestIds != null)
				clone.CompletedGlobalQuestIds = new HashSet<string>(CompletedGlobalQuestIds);
			return clone;
		}
	}
}
