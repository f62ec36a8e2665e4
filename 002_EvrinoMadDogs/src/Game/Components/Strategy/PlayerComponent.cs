/*
 * Holds the player's profile as one serializable component: levels, win and lose streaks, daily
 * quests, rewards, subscription, raids, trackers and promotions. Its only behaviour is Clone,
 * which copies every collection field so the clone can change without touching the original. Hash
 * sets and dictionaries are rebuilt with the source's own comparer, and each periodic reward info
 * becomes a new object.
 */
using System;
using System.Collections.Generic;
using Evrino.MadDogs.Artemis.Interface;

namespace Evrino.MadDogs.Game.Components.Strategy
{
	/// <summary>
	/// The player's profile (entity tagged PLAYER). Times are game-time ticks unless named a date.
	/// </summary>
	[Serializable]
	public sealed class PlayerComponent : IComponent, ICloneable
	{
		public int Level { get; set; }
		public int GangLevel { get; set; }
		public string League { get; set; }
		public string Season { get; set; }
		public string TournamentId { get; set; }
		public string PlatformId { get; set; }
		public DateTime CreationDate { get; set; }
		public DayOfWeek CreationDayOfWeek { get; set; }

		public int SquadPower { get; set; }
		public int TrainingSlots { get; set; }
		public long LastBattleTime { get; set; }
		public int PveVictorySteak { get; set; }
		public int PveLoseSteak { get; set; }
		public int PvpVictorySteak { get; set; }
		public int PvpLoseSteak { get; set; }
		public bool MissionBonusRewardIsReceived { get; set; }
		public bool MultiplayerBonusRewardIsAvailable { get; set; }
		public string LastCompaignMissionId { get; set; }
		public bool IsBotDisabled { get; set; }

		public long LastDailyQuestRefreshTime { get; set; }
		public long LastDailyQuestDiscardTime { get; set; }
		public int LastDailyQuestCircleEntryId { get; set; }
		/// <summary>
		/// Compared case-insensitively; the set starts non-null so a loaded player fills this one.
		/// </summary>
		public HashSet<string> CompletedDailyQuestIds { get; set; } = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
		public int DailyRewardDay { get; set; }
		public string DailyRewardSetId { get; set; }
		public long NextDailyRewardTime { get; set; }
		/// <summary>
		/// Values are reference objects, so Clone copies each one instead of sharing it.
		/// </summary>
		public Dictionary<string, PeriodicRewardInfo> PeriodicRewards { get; set; }

		public long PremiumExpirationTime { get; set; }
		public long NextSubscriptionGoldRewardTime { get; set; }
		public long NextSubscriptionRandomRewardTime { get; set; }
		public string SubscriptionId { get; set; }
		public SubscriptionStatus SubscriptionStatus { get; set; }
		public long LastAdvertisementTrainingTime { get; set; }

		public long LastRaidsRefreshTime { get; set; }
		public long LastStarCaseReceiveTime { get; set; }
		public long PveEnergyStartingTime { get; set; }
		public int CaseSequenceNumber { get; set; }
		public Dictionary<string, int> NumberRouletteSpin { get; set; }
		public Dictionary<string, int> RaidCounterByType { get; set; }
		/// <summary>
		/// Tracker counters by tracker id.
		/// </summary>
		public Dictionary<string, long> Trackers { get; set; }

		public HashSet<string> UsedPromoCodes { get; set; }
		public Dictionary<string, DateTime> AchievementCompletionDates { get; set; }
		public Dictionary<string, string> SplitTests { get; set; }
		/// <summary>
		/// Compared case-insensitively, as CompletedDailyQuestIds.
		/// </summary>
		public HashSet<string> CrossPromoIds { get; set; } = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Collections are copied with their comparers; the periodic reward infos are copied too.
		/// A null collection stays null.
		/// </summary>
		object ICloneable.Clone()
		{
			// MemberwiseClone copies the scalars and strings; the shared collection references are
			// replaced below.
			var clone = (PlayerComponent)MemberwiseClone();
			// Passing Comparer keeps the case-insensitive matching; the copy constructor without
			// it would fall back to the default case-sensitive comparer.
			if (CompletedDailyQuestIds != null) clone.CompletedDailyQuestIds = new HashSet<string>(CompletedDailyQuestIds, CompletedDailyQuestIds.Comparer);
			if (PeriodicRewards != null)
			{
				// Built empty with the source comparer and filled pair by pair, because a copy
				// constructor would share the value objects.
				clone.PeriodicRewards = new Dictionary<string, PeriodicRewardInfo>(PeriodicRewards.Comparer);
				// Each non-null entry becomes a new PeriodicRewardInfo with EndTime and
				// NextRewardTime copied; null entries stay null.
				foreach (var pair in PeriodicRewards)
					clone.PeriodicRewards.Add(pair.Key, pair.Value == null ? null : new PeriodicRewardInfo { EndTime = pair.Value.EndTime, NextRewardTime = pair.Value.NextRewardTime });
			}
			// These dictionaries hold int, long, DateTime or string values, so a copy constructor
			// with the comparer is enough.
			if (NumberRouletteSpin != null) clone.NumberRouletteSpin = new Dictionary<string, int>(NumberRouletteSpin, NumberRouletteSpin.Comparer);
			if (RaidCounterByType != null) clone.RaidCounterByType = new Dictionary<string, int>(RaidCounterByType, RaidCounterByType.Comparer);
			if (Trackers != null) clone.Trackers = new Dictionary<string, long>(Trackers, Trackers.Comparer);
			if (UsedPromoCodes != null) clone.UsedPromoCodes = new HashSet<string>(UsedPromoCodes, UsedPromoCodes.Comparer);
			if (AchievementCompletionDates != null) clone.AchievementCompletionDates = new Dictionary<string, DateTime>(AchievementCompletionDates, AchievementCompletionDates.Comparer);
			if (SplitTests != null) clone.SplitTests = new Dictionary<string, string>(SplitTests, SplitTests.Comparer);
			// Rebuilt like CompletedDailyQuestIds so its case-insensitive comparer carries over to
			// the clone.
			if (CrossPromoIds != null) clone.CrossPromoIds = new HashSet<string>(CrossPromoIds, CrossPromoIds.Comparer);
			return clone;
		}
	}
}
