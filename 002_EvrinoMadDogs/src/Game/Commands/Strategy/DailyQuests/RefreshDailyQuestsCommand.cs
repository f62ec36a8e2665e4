using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.DailyQuests
{
	/// <summary>
	/// Once an update period has passed since the last refresh, drops the player's daily quests and
	/// their counters and draws a new day's quests from the daily quest circle. The number of
	/// quests is the size of the first daily quest set whose activation condition the player
	/// passes. Before the period has passed the command changes nothing.
	/// </summary>
	public class RefreshDailyQuestsCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition() => RequirementsBlock.Empty;

		protected override void Commit(ExecutionContext context)
		{
			var gameData = context.GameData;
			var settings = gameData.DailyQuestSettings;
			var player = context.Resolve<PlayerHelper>().GetPlayer();

			var lastRefreshTime = TimeSpan.FromTicks(player.LastDailyQuestRefreshTime);
			if (context.Time.Span - lastRefreshTime < settings.UpdatePeriod)
				return;

			// The refresh time keeps the phase of the daily update moment, whatever the number of
			// skipped periods.
			player.LastDailyQuestRefreshTime = context.Time.CompensateSkipedCycles(lastRefreshTime, settings.UpdatePeriod).Ticks;

			var eventsTracker = context.Resolve<EventsTracker>();
			var dailyQuestsHelper = context.Resolve<DailyQuestsHelper>();

			foreach (var dailyQuestEntity in dailyQuestsHelper.List().ToList())
			{
				var dailyQuestId = dailyQuestsHelper.GetDailyQuest(dailyQuestEntity).Id;
				dailyQuestEntity.Delete();
				eventsTracker.DisableAndResetDailyQuestTracker(dailyQuestId);
			}
			player.CompletedDailyQuestIds?.Clear();

			var requirementContext = new DailyQuestRequirementContext(context);
			var dailyQuestSet = gameData.GetDailyQuestSets(false)
				.FirstOrDefault(set => set.ActivationCondition == null || set.ActivationCondition.Invoke(requirementContext));

			var dailyQuestIds = new HashSet<string>();
			var newQuestCount = dailyQuestSet?.Quests.Count ?? 0;
			// A full circle without a new quest ends the draw, as in DiscardDailyQuestsCommand.
			var prevCircleEntryId = player.LastDailyQuestCircleEntryId;
			while (newQuestCount > 0)
			{
				var circleEntry = GetNextDailyQuest(gameData, player);
				if (circleEntry == null)
					break;

				var dailyQuest = circleEntry.DailyQuest;
				if (!dailyQuestIds.Contains(dailyQuest.Id))
				{
					EntityWorldUtils.CreateDailyQuest(context.GameWorld.World, dailyQuest.Id, context.Time.Ticks);
					eventsTracker.EnableDailyQuestTracker(dailyQuest.Id);
					dailyQuestIds.Add(dailyQuest.Id);
					context.Events.Add(new DailyQuestBecameAvailableEvent(dailyQuest.Id));
					newQuestCount--;
				}

				if (circleEntry.Id == prevCircleEntryId) // A full circle
					break;
			}
		}

		/// <summary>
		/// Moves the player to the next entry of the daily quest circle (entries in id order,
		/// wrapping after the last one) and returns it; null when the circle is empty.
		/// </summary>
		public static DailyQuestCircleEntry GetNextDailyQuest(GameData gameData, PlayerComponent player)
		{
			if (gameData == null) throw new ArgumentNullException(nameof(gameData));
			if (player == null) throw new ArgumentNullException(nameof(player));

			var circle = gameData.GetDailyQuestCircleEntries(false).OrderBy(entry => entry.Id).ToList();
			if (circle.Count == 0)
				return null;

			var next = circle.FirstOrDefault(entry => entry.Id > player.LastDailyQuestCircleEntryId) ?? circle[0];
			player.LastDailyQuestCircleEntryId = next.Id;
			return next;
		}

		public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}.";
	}
}
