/*
 * Discards one daily quest and draws a single replacement from the quest circle. The set of active
 * ids is built before the deletion, so the discarded quest counts as active and cannot come back
 * as its own replacement. The draw retries at most 10 times, and if every try is rejected no
 * replacement is created. The discard time is still recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.DailyQuests
{
	public class DiscardDailyQuestsCommand : StrategyCommand
	{
		public string DailyQuestId { get; set; }
		
		
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock
			{
				{Check.DailyQuestIsAvailable, DailyQuestId, OnCheckFailure.Continue},
				{Check.CouldDiscardDailyQuest, OnCheckFailure.Continue},
			};
		}
		
		
		protected override void Commit(ExecutionContext context)
		{
			var gameData = context.GameData;
			var player = context.Resolve<PlayerHelper>().GetPlayer();
			var eventsTracker = context.Resolve<EventsTracker>();
			var dailyQuestsHelper = context.Resolve<DailyQuestsHelper>();
			
			// Built before the delete below, so this set still contains DailyQuestId.
			var dailyQuestIds =
				new HashSet<string>(dailyQuestsHelper.List()
					.Select(entity => dailyQuestsHelper.GetDailyQuest(entity))
					.Select(dq => dq.Id)
				);
			
			var discardedDailyQuestEntity = dailyQuestsHelper.Get(DailyQuestId);
			discardedDailyQuestEntity.Delete();
			eventsTracker.DisableAndResetDailyQuestTracker(DailyQuestId);
			
			context.Events.Add(new DailyQuestDiscardedEvent(DailyQuestId));
			
			// Select new quests avoiding ones currently selected.
			var newQuestCount = 1;
			// Caps the number of rejected draws. After 10 rejections the loop gives up with no new
			// quest.
			var safetyCounter1 = 10;
			var prevCircleEntryId = player.LastDailyQuestCircleEntryId;
			while (newQuestCount > 0)
			{
				if (safetyCounter1-- <= 0)
					break;
				
				var circleEntry = RefreshDailyQuestsCommand.GetNextDailyQuest(gameData, player);
				// The entry saved before the loop is skipped, even after
				// LastDailyQuestCircleEntryId is updated inside it.
				if (circleEntry.Id == prevCircleEntryId) // A full circle
					continue;
				
				var dailyQuest = circleEntry.DailyQuest;
	            if (dailyQuestIds.Contains(dailyQuest.Id)) // Not all entries are unique - try again.
					continue;
				
				// The circle position moves only when a quest is actually created.
				player.LastDailyQuestCircleEntryId = circleEntry.Id;
				EntityWorldUtils.CreateDailyQuest(context.GameWorld.World, dailyQuest.Id, context.Time.Ticks);
				eventsTracker.EnableDailyQuestTracker(dailyQuest.Id);
				dailyQuestIds.Add(dailyQuest.Id);
				context.Events.Add(new DailyQuestBecameAvailableEvent(dailyQuest.Id));
				
				newQuestCount--;
				// Each new quest gets a fresh 10 tries. With one quest to draw, the loop ends
				// right after this.
				safetyCounter1 = 10; // Safety counter reset.
			}
			
			player.LastDailyQuestDiscardTime = context.Time.Ticks;
		}
	}
}
