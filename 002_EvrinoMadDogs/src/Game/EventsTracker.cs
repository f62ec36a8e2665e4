/*
 * Turns game-data templates (plain trackers, achievements, daily quests, analytics trackers,
 * cross-promo callbacks, Telnetec trackers and, in test builds, UI report trackers) into counters
 * that advance as tracked events arrive. Every Tracker reads and writes its counter in the values
 * dictionary given to the constructor, under its own prefixed id, so the caller's dictionary holds
 * the state and is changed in place. Each tracker sits in either the enabled or the disabled
 * dictionary. HandleEvent feeds an event only to enabled trackers and, for counters that changed,
 * appends progress, completion, analytics or cross-promo events to the execution context. The
 * Enable and Disable methods move daily-quest and cross-promo trackers between the two
 * dictionaries, while the counter getters search both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game
{
	public sealed class EventsTracker
	{
		/// <summary>
		/// Prefixes keep each category's counters apart in the shared values dictionary and let
		/// Tracker tell categories apart by its Id; trackers from GetTrackers get no prefix.
		/// </summary>
		public const string TRACKER_DAILY_QUEST_PREFIX = "dq::";

		public const string TRACKER_ACHIEVEMENT_PREFIX = "av::";

		public const string TRACKER_ANALYTICS_PREFIX = "an::";

		public const string TRACKER_CROSS_PROMO_PREFIX = "cp::";

		public const string TRACKER_UI_REPORT_PREFIX = "rt::";

		public const string TRACKER_TELNETEC_PREFIX = "eg::";

		/// <summary>
		/// Trackers that receive events in HandleEvent, keyed by prefixed id.
		/// </summary>
		private readonly Dictionary<string, Tracker> enabledEventTrackers;

		/// <summary>
		/// Trackers kept so their counters stay readable and they can be enabled later; HandleEvent
		/// never feeds them.
		/// </summary>
		private readonly Dictionary<string, Tracker> disabledEventTrackers;

		/// <summary>
		/// Gates only the outgoing Telnetec event in HandleEvent; Telnetec trackers are built and
		/// counted either way.
		/// </summary>
		private bool isTelnetecPlayer;

		/// <summary>
		/// Trackers are built in this order: plain, achievement, daily quest, analytics,
		/// cross-promo, Telnetec, then UI report. Dictionary.Add throws if two trackers end up with
		/// the same key.
		/// </summary>
		public EventsTracker(GameData gameData, Dictionary<string, long> values, HashSet<string> enabledDailyQuests, ICollection<string> playerCrossPromoIds, bool isTelnetecPlayer)
		{
			if (gameData == null) throw new ArgumentNullException("gameData");
			if (values == null) throw new ArgumentNullException("values");
			if (enabledDailyQuests == null) throw new ArgumentNullException("enabledDailyQuests");
			this.isTelnetecPlayer = isTelnetecPlayer;
			enabledEventTrackers = new Dictionary<string, Tracker>();
			disabledEventTrackers = new Dictionary<string, Tracker>();
			foreach (Evrino.MadDogs.GameParameters.Tracker trackerData in gameData.GetTrackers(false))
			{
				// Plain trackers use the template Id unchanged as both key and counter name. In
				// HandleEvent they match none of the prefixed branches, so they only raise
				// EventTrackerCounterChangedEvent.
				Tracker tracker = new Tracker(trackerData.Id, trackerData.Id, trackerData.EventHandler, trackerData.EventHandler.CompileAot(), values);
				enabledEventTrackers.Add(tracker.Id, tracker);
			}
			foreach (Achievement achievement in gameData.GetAchievements(false))
			{
				Tracker tracker = new Tracker(TRACKER_ACHIEVEMENT_PREFIX + achievement.Id, achievement.Id, achievement.EventHandler, achievement.EventHandler.CompileAot(), values, achievement.UseValueToCount);
				enabledEventTrackers.Add(tracker.Id, tracker);
				long existingValue = 0L;
				// A counter with no saved value and an InitialCounter starts from that other
				// counter's current value, looked up by its raw Id; e.g. InitialCounter 'kills' at
				// 12 makes this achievement start at 12. A saved value is never overwritten.
				if (!values.TryGetValue(tracker.Id, out existingValue) && achievement.InitialCounter != null)
				{
					values[tracker.Id] = values.GetValueOrDefault(achievement.InitialCounter.Id);
				}
			}
			foreach (DailyQuest dailyQuest in gameData.GetDailyQuests(false))
			{
				Tracker tracker = new Tracker(TRACKER_DAILY_QUEST_PREFIX + dailyQuest.Id, dailyQuest.Id, dailyQuest.EventHandler, dailyQuest.EventHandler.CompileAot(), values);
				if (enabledDailyQuests.Contains(dailyQuest.Id))
				{
					enabledEventTrackers.Add(tracker.Id, tracker);
				}
				else
				{
					disabledEventTrackers.Add(tracker.Id, tracker);
				}
				long existingValue = 0L;
				if (!values.TryGetValue(tracker.Id, out existingValue) && dailyQuest.InitialCounter != null)
				{
					values[tracker.Id] = values.GetValueOrDefault(dailyQuest.InitialCounter.Id);
				}
			}
			foreach (AnalyticsTracker analyticsTracker in gameData.GetAnalyticsTrackers(false))
			{
				string trackerId = TRACKER_ANALYTICS_PREFIX + analyticsTracker.Id;
				long existingValue;
				// An analytics tracker already at its CountToComplete is not built at all, so it
				// never fires again, and GetCounterValue reports 0 for it while values still keeps
				// the number.
				if (values.TryGetValue(trackerId, out existingValue) && existingValue >= analyticsTracker.CountToComplete)
				{
					continue;
				}
				Tracker tracker = new Tracker(trackerId, analyticsTracker.Id, analyticsTracker.EventHandler, analyticsTracker.EventHandler.CompileAot(), values);
				enabledEventTrackers.Add(tracker.Id, tracker);
				if (!values.TryGetValue(tracker.Id, out existingValue) && analyticsTracker.InitialCounter != null)
				{
					values[tracker.Id] = values.GetValueOrDefault(analyticsTracker.InitialCounter.Id);
				}
			}
			foreach (CrossPromoCallback crossPromoCallback in gameData.GetCrossPromoCallbacks(false))
			{
				string trackerId = TRACKER_CROSS_PROMO_PREFIX + crossPromoCallback.Id;
				long existingValue;
				// Completed cross-promo trackers are dropped the same way. The rest are enabled
				// only when the player's cross-promo ids contain the callback Id, and they get no
				// initial-counter seeding.
				if (values.TryGetValue(trackerId, out existingValue) && existingValue >= crossPromoCallback.Action.CountToComplete)
				{
					continue;
				}
				Tracker tracker = new Tracker(trackerId, crossPromoCallback.Id, crossPromoCallback.Action.EventHandler, crossPromoCallback.Action.EventHandler.CompileAot(), values);
				if (playerCrossPromoIds.Contains(crossPromoCallback.Id))
				{
					enabledEventTrackers.Add(tracker.Id, tracker);
				}
				else
				{
					disabledEventTrackers.Add(tracker.Id, tracker);
				}
			}
			foreach (TelnetecDataTracker telnetecDataTracker in gameData.GetTelnetecDataTrackers(false))
			{
				string trackerId = TRACKER_TELNETEC_PREFIX + telnetecDataTracker.Id;
				Tracker tracker = new Tracker(trackerId, telnetecDataTracker.Id, telnetecDataTracker.EventHandler, telnetecDataTracker.EventHandler.CompileAot(), values);
				// Telnetec trackers are always enabled, whatever isTelnetecPlayer says.
				enabledEventTrackers.Add(trackerId, tracker);
			}
			// UI report trackers exist only in test builds; this early return skips them in all
			// others.
			if (!BuildParameters.IsTestBuild)
			{
				return;
			}
			foreach (UiReportTrackers uiReportTracker in gameData.GetUiReportTrackers(false))
			{
				string trackerId = TRACKER_UI_REPORT_PREFIX + uiReportTracker.Id;
				Tracker tracker = new Tracker(trackerId, uiReportTracker.Id, uiReportTracker.EventHandler, uiReportTracker.EventHandler.CompileAot(), values, uiReportTracker.UseValueToCount);
				enabledEventTrackers.Add(tracker.Id, tracker);
			}
		}

		public void SwitchPlatformToTelnetec()
		{
			isTelnetecPlayer = true;
		}

		internal void HandleEvent(TrackedEvents eventObj, ExecutionContext context)
		{
			if (eventObj == null)
			{
				throw new ArgumentNullException("eventObj");
			}
			// Iterates a copy because the analytics and cross-promo branches remove trackers from
			// enabledEventTrackers, which would break enumeration of the live Values collection.
			foreach (Tracker item in enabledEventTrackers.Values.ToList())
			{
				// A completed daily quest counts no further.
				if (item.IsDailyQuest && item.Value >= context.GameData.GetDailyQuest(item.TemplateId).CountToComplete)
				{
					continue;
				}
				long change = 0L;
				try
				{
					change = item.Handle(eventObj);
				}
				catch (Exception ex)
				{
					// A failing handler is logged and leaves change at 0, so that tracker is
					// skipped for this event while the others still run; ThreadAbortException is
					// passed on.
					if (ex is System.Threading.ThreadAbortException)
					{
						throw;
					}
					context.Resolve<ILogManager>().GetLogger(GetType()).ErrorFormat("An error occurred while handling '{0}' event with '{1}' tracker:{2}{3}{2}Expression:{2}{4}", eventObj, item.Id, Environment.NewLine, ex, item.Expression);
				}
				if (change == 0L)
				{
					continue;
				}
				// Value is read after Handle, so it is the new counter. The second event argument
				// is value minus change: an accumulating counter going from 3 up by 2 reports 3
				// and 5, while a useValue counter reports 0 and its new value.
				long value = item.Value;
				long delta = value - change;
				context.Events.Add(new EventTrackerCounterChangedEvent(item.Id, delta, value));
				if (item.IsDailyQuest)
				{
					DailyQuest dailyQuest = context.GameData.GetDailyQuest(item.TemplateId);
					// Progress is value over CountToComplete, taken as absolute and capped at 1,
					// with the divisor raised to 1 when CountToComplete is 0; e.g. 3 of 5 gives
					// 0.6, and 7 of 5 gives 1.
					float progress = Math.Min(1f, Math.Abs((float)value / (float)Math.Max(1, dailyQuest.CountToComplete)));
					context.Events.Add(new DailyQuestProgressChangedEvent(dailyQuest.Id, progress, (int)value, dailyQuest.CountToComplete));
					// StrategyCommand.AfterCommit, which feeds this tracker, records the completion and
					// pays the quest's reward when it meets this event.
					if (value >= dailyQuest.CountToComplete)
					{
						context.Events.Add(new DailyQuestCompleteEvent(dailyQuest.Id, (int)value, dailyQuest.CountToComplete));
					}
				}
				else if (item.IsAchievement)
				{
					Achievement achievement = context.GameData.GetAchievement(item.TemplateId);
					float progress = Math.Min(1f, Math.Abs((float)value / (float)Math.Max(1, achievement.CountToComplete)));
					context.Events.Add(new AchievementProgressChangedEvent(achievement.Id, progress, (int)value, achievement.CountToComplete));
				}
				else if (item.IsAnalytics)
				{
					AnalyticsTracker analyticsTracker = context.GameData.GetAnalyticsTracker(item.TemplateId);
					int counter = (int)value;
					// Below the target nothing is raised. At the target the tracker is removed
					// from enabledEventTrackers before the AnalyticsEvent is added, so the event
					// is raised once, and the constructor skips the tracker on the next load.
					if (counter < analyticsTracker.CountToComplete)
					{
						continue;
					}
					enabledEventTrackers.Remove(item.Id);
					context.Events.Add(new AnalyticsEvent(analyticsTracker.Id, analyticsTracker.EventName, (int)value));
				}
				else if (item.IsCrossPromo)
				{
					CrossPromoCallback crossPromoCallback = context.GameData.GetCrossPromoCallback(item.TemplateId);
					int counter = (int)value;
					// Follows the same one-shot rule as analytics: the completion event is raised
					// once and the tracker stops receiving events.
					if (counter < crossPromoCallback.Action.CountToComplete)
					{
						continue;
					}
					enabledEventTrackers.Remove(item.Id);
					context.Events.Add(new CrossPromoActionCompletedEvent(crossPromoCallback.Id));
				}
				else
				{
					// Telnetec counters still update for other players; only the outgoing event is
					// suppressed.
					if (!isTelnetecPlayer || !item.IsTelnetec)
					{
						continue;
					}
					TelnetecDataTracker telnetecDataTracker = context.GameData.GetTelnetecDataTracker(item.TemplateId);
					context.Events.Add(new TelnetecDataTrackerCounterChangedEvent(telnetecDataTracker.Id, telnetecDataTracker.FieldName, value));
				}
			}
		}

		/// <summary>
		/// Moves a daily-quest tracker from disabled to enabled with its counter intact; does
		/// nothing if it is already enabled or unknown.
		/// </summary>
		internal void EnableDailyQuestTracker(string dailyQuestId)
		{
			if (dailyQuestId == null)
			{
				throw new ArgumentNullException("dailyQuestId");
			}
			string key = TRACKER_DAILY_QUEST_PREFIX + dailyQuestId;
			Tracker value = null;
			if (disabledEventTrackers.TryGetValue(key, out value))
			{
				enabledEventTrackers.Add(key, value);
				disabledEventTrackers.Remove(key);
			}
		}

		/// <summary>
		/// Moves an enabled daily-quest tracker to disabled and deletes its counter from values, so
		/// a later enable starts it afresh; ids that are unknown or already disabled are ignored.
		/// </summary>
		internal void DisableAndResetDailyQuestTracker(string dailyQuestId)
		{
			if (dailyQuestId == null)
			{
				throw new ArgumentNullException("dailyQuestId");
			}
			string key = TRACKER_DAILY_QUEST_PREFIX + dailyQuestId;
			Tracker value = null;
			if (enabledEventTrackers.TryGetValue(key, out value))
			{
				disabledEventTrackers.Add(key, value);
				enabledEventTrackers.Remove(key);
				value.Reset();
			}
		}

		/// <summary>
		/// Prefixes the id and searches disabled, then enabled trackers; an unknown quest reads 0.
		/// </summary>
		internal long GetDailyQuestCounterValue(string dailyQuestId)
		{
			if (dailyQuestId == null)
			{
				throw new ArgumentNullException("dailyQuestId");
			}
			string key = TRACKER_DAILY_QUEST_PREFIX + dailyQuestId;
			Tracker value = null;
			if (!disabledEventTrackers.TryGetValue(key, out value) && !enabledEventTrackers.TryGetValue(key, out value))
			{
				return 0L;
			}
			return value.Value;
		}

		internal long GetAchievementCounterValue(string achievementId)
		{
			if (achievementId == null)
			{
				throw new ArgumentNullException("achievementId");
			}
			string key = TRACKER_ACHIEVEMENT_PREFIX + achievementId;
			Tracker value = null;
			if (!disabledEventTrackers.TryGetValue(key, out value) && !enabledEventTrackers.TryGetValue(key, out value))
			{
				return 0L;
			}
			return value.Value;
		}

		/// <summary>
		/// Takes the full prefixed id, or a plain tracker's raw id, and returns 0 when neither
		/// dictionary holds it, e.g. for an analytics tracker the constructor skipped as complete.
		/// </summary>
		public long GetCounterValue(string trackerId)
		{
			if (trackerId == null)
			{
				throw new ArgumentNullException("trackerId");
			}
			Tracker value = null;
			if (!disabledEventTrackers.TryGetValue(trackerId, out value) && !enabledEventTrackers.TryGetValue(trackerId, out value))
			{
				return 0L;
			}
			return value.Value;
		}

		/// <summary>
		/// Sets the counter to an absolute value through AddDelta: current 7 and newValue 10 adds
		/// 3, and equal values write nothing. Disabled trackers are changed too, and unknown ids
		/// are ignored.
		/// </summary>
		public void ChangeCounterValue(string trackerId, int newValue)
		{
			if (trackerId == null)
			{
				throw new ArgumentNullException("trackerId");
			}
			Tracker value = null;
			if (disabledEventTrackers.TryGetValue(trackerId, out value) || enabledEventTrackers.TryGetValue(trackerId, out value))
			{
				value.AddDelta(newValue - value.Value);
			}
		}

		/// <summary>
		/// Removes the counter from values for a tracker in either dictionary, without moving the
		/// tracker between them.
		/// </summary>
		public void ResetCounterValue(string trackerId)
		{
			Tracker value = null;
			if (disabledEventTrackers.TryGetValue(trackerId, out value) || enabledEventTrackers.TryGetValue(trackerId, out value))
			{
				value.Reset();
			}
		}

		/// <summary>
		/// Makes the same move as EnableDailyQuestTracker, for cross-promo trackers the constructor
		/// put in disabled.
		/// </summary>
		internal void EnableCrossPromoTracker(string crossPromoId)
		{
			if (crossPromoId == null)
			{
				throw new ArgumentNullException("crossPromoId");
			}
			string key = TRACKER_CROSS_PROMO_PREFIX + crossPromoId;
			Tracker value = null;
			if (disabledEventTrackers.TryGetValue(key, out value))
			{
				enabledEventTrackers.Add(key, value);
				disabledEventTrackers.Remove(key);
			}
		}

		/// <summary>
		/// Holds no count itself: its counter lives in the shared values dictionary under Id, so
		/// all progress is in that one dictionary.
		/// </summary>
		private sealed class Tracker
		{
			public readonly string Id;

			/// <summary>
			/// Unprefixed template id, used to look the template up in GameData.
			/// </summary>
			public readonly string TemplateId;

			/// <summary>
			/// The handler as given by the template, kept only for the error log.
			/// </summary>
			public readonly object Expression;

			private readonly Func<TrackedEvents, int> handler;

			private readonly Dictionary<string, long> values;

			/// <summary>
			/// When true, the handler's result replaces the counter instead of being added to it.
			/// </summary>
			private readonly bool useValue;

			/// <summary>
			/// Reads the counter straight from values, so Reset or a direct write to the dictionary
			/// is seen at once.
			/// </summary>
			public long Value => values.GetValueOrDefault(Id);

			public bool IsAchievement => Id.StartsWith(TRACKER_ACHIEVEMENT_PREFIX, StringComparison.Ordinal);

			public bool IsDailyQuest => Id.StartsWith(TRACKER_DAILY_QUEST_PREFIX, StringComparison.Ordinal);

			public bool IsAnalytics => Id.StartsWith(TRACKER_ANALYTICS_PREFIX, StringComparison.Ordinal);

			public bool IsCrossPromo => Id.StartsWith(TRACKER_CROSS_PROMO_PREFIX, StringComparison.Ordinal);

			public bool IsTelnetec => Id.StartsWith(TRACKER_TELNETEC_PREFIX, StringComparison.Ordinal);

			public Tracker(string id, string templateId, object expression, Func<TrackedEvents, int> handler, Dictionary<string, long> values, bool useValue = false)
			{
				if (id == null) throw new ArgumentNullException("id");
				if (templateId == null) throw new ArgumentNullException("templateId");
				if (handler == null) throw new ArgumentNullException("handler");
				if (values == null) throw new ArgumentNullException("values");
				Id = id;
				TemplateId = templateId;
				Expression = expression;
				this.handler = handler;
				this.values = values;
				this.useValue = useValue;
			}

			public long Handle(TrackedEvents eventObj)
			{
				if (eventObj == null)
				{
					throw new ArgumentNullException("eventObj");
				}
				long change = handler(eventObj);
				if (change == 0)
				{
					return 0L;
				}
				long current;
				// A zero result never touches values. Otherwise, stored 4 and result 3 give 7, or
				// 3 with useValue; with nothing stored, the result is written as it is.
				long newValue = (useValue || !values.TryGetValue(Id, out current)) ? change : (current + change);
				values[Id] = newValue;
				return change;
			}

			/// <summary>
			/// Adds delta to the counter, creating it when absent; ChangeCounterValue uses this.
			/// </summary>
			public long AddDelta(long delta)
			{
				if (delta == 0)
				{
					return 0L;
				}
				long current = 0L;
				long newValue = (!values.TryGetValue(Id, out current)) ? delta : (current + delta);
				values[Id] = newValue;
				return delta;
			}

			public void Reset()
			{
				// Removes the entry instead of writing zero, so the key drops out of the values
				// dictionary.
				values.Remove(Id);
			}

			public override string ToString()
			{
				return Id;
			}
		}
	}
}
