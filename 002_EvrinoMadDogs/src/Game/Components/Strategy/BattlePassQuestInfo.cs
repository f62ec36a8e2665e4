/*
 * Records progress on a single battle pass quest for a given day, keyed by that day and the
 * quest's template id.
 */
using System;
using System.Runtime.Serialization;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	[Serializable]
	public class BattlePassQuestInfo
	{
		public BattlePassQuestInfo()
		{
		}

		public BattlePassQuestInfo(string templateId, int day, BattlePassQuestType type, int countToComplete, long endTime)
		{
			Day = day;
			TemplateId = templateId;
			Type = type;
			CountToComplete = countToComplete;
			EndTime = endTime;
			IsAwarded = false;
			CurrentCount = 0;
		}

		/// <summary>
		/// Built from Day and TemplateId, e.g. day 3 and template "abc" give "3::abc". It is not
		/// serialized, so it follows any change to either property.
		/// </summary>
		[IgnoreDataMember]
		public string Id => MakeId(Day, TemplateId);

		public string TemplateId { get; set; }
		public int Day { get; set; }
		public BattlePassQuestType Type { get; set; }
		public int CountToComplete { get; set; }
		public int CurrentCount { get; set; }
		public long EndTime { get; set; }
		public bool IsAwarded { get; set; }

		/// <summary>
		/// True once CurrentCount reaches CountToComplete; a target of 0 counts as completed from
		/// the start.
		/// </summary>
		[IgnoreDataMember]
		public bool IsCompleted => CountToComplete <= CurrentCount;

		public static string MakeId(int day, string templateId) => $"{day}::{templateId}";
	}
}
