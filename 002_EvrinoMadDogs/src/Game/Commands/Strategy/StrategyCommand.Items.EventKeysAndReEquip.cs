/*
 * Adds two routines to the nested Items helper. AddEventKeyReward handles an event key that the
 * player does not hold yet. It finds the stage keyed by that item, first in the current game event
 * and otherwise among completed events. It then collects extra rewards from the stage's levels,
 * raises a collection event and grants those rewards. ReEquipItemIfExist subtracts the item by
 * template while copies remain, or else unequips the slot and removes the instance.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Commands.Strategy
{
	public abstract partial class StrategyCommand : Command
	{
		#region Nested Types

		protected partial class Items
		{
			#region Private Methods

			private static bool AddEventKeyReward(ItemTemplate itemTemplate, ref int quantity, ExecutionContext context, bool skipErrors = false)
			{
				if (itemTemplate == null) throw new ArgumentNullException("itemTemplate");
				if (context == null) throw new ArgumentNullException("context");

				// A non-positive quantity or a key that is already held returns false, meaning no
				// event reward was produced.
				if (quantity <= 0)
					return false;

				var itemsHelper = context.Resolve<ItemsHelper>();
				if (itemsHelper.GetQuantity(itemTemplate.Id) > 0)
					return false;

				var time = context.Resolve<GameTime>();
				var gameData = context.Resolve<GameData>();
				var gameEventHelper = context.Resolve<GameEventHelper>();

				bool islastStage = false;
				var gameEvent = gameEventHelper.FindCurrentGameEvent();
				var gameEventTemplate = gameEvent != null ? gameData.FindEvent(gameEvent.EventId) : null;
				var gameStageTemplate = gameEventTemplate != null ? gameEventTemplate.Stages.FirstOrDefault(stage => stage.Key == itemTemplate) : null;
				var gameEventStage = gameEvent != null ? gameEvent.Stages.FirstOrDefault(s => s.StageId == gameStageTemplate?.Id) : null;
				// If the item is not a stage key of the current event, the search falls back to
				// all configured stages and completed events. A match found that way is flagged as
				// last stage.
				if (gameEvent == null || gameEventTemplate == null || gameStageTemplate == null || gameEventStage == null)
				{
					islastStage = true;
					gameStageTemplate = gameData.GetEventStages(false).FirstOrDefault(s => s.Key == itemTemplate);
					gameEventTemplate = gameStageTemplate != null ? gameData.GetEvents(false).FirstOrDefault(e => e.Stages.Contains(gameStageTemplate)) : null;
					gameEvent = gameEventTemplate != null ? gameEventHelper.FindCompletedGameEvents().FirstOrDefault(ge => ge.EventId == gameEventTemplate.Id) : null;
					gameEventStage = gameEvent != null ? gameEvent.Stages.FirstOrDefault(s => s.StageId == gameStageTemplate?.Id) : null;
				}
				if (gameEvent == null || gameEventTemplate == null || gameStageTemplate == null || gameEventStage == null)
					return false;

				var extraReward = new ItemsWithQuantity();
				// For the stage a live event is currently on, only the extras of levels already
				// completed are paid. For example, two completed levels that each give 5 of one
				// item yield 10. Otherwise every level's extras are paid once the stage's end time
				// has passed. A stage that has not ended pays nothing.
				if (!islastStage && gameEvent.CurrentStage != null && gameEventStage.StageId == gameEvent.CurrentStage?.StageId)
				{
					foreach (var levelId in gameEventStage.CompletedEventLevels)
					{
						var levelTemplate = gameData.FindEventLevel(levelId);
						// Completed level ids that have no level in the game data are skipped.
						if (levelTemplate == null)
							continue;

						foreach (var reward in levelTemplate.ExtraReward)
						{
							extraReward.Increment(reward.Item.Id, reward.Quantity);
						}
					}
				}
				else if (gameEventStage.EndTime <= time.Ticks)
				{
					foreach (var level in gameStageTemplate.Levels)
					{
						foreach (var reward in level.ExtraReward)
						{
							extraReward.Increment(reward.Item.Id, reward.Quantity);
						}
					}
				}

				context.Events.Add(new GameEventKeyRewardCollectedEvent(gameEvent.EventId, gameEvent.CurrentStage?.StageId, gameEventStage.StageId, gameEvent.CurrentStage?.StageId == gameEventStage.StageId, islastStage, extraReward));
				AddReward(extraReward, context, skipErrors: false, storeNotification: true);

				return true;
			}

			public static void ReEquipItemIfExist(PlaycardComponent playcard, int itemId, ItemSlot slot, ExecutionContext context)
			{
				if (playcard == null) throw new ArgumentNullException(nameof(playcard));
				if (itemId < 1) throw new ArgumentNullException(nameof(itemId));
				if (context == null) throw new ArgumentNullException("context");

				var itemsHelper = context.Resolve<ItemsHelper>();
				var itemComponent = itemsHelper.GetItem(itemId);
				var itemCount = itemsHelper.GetQuantity(itemComponent.TemplateId);
				// While copies of the template are still held, the count is adjusted through
				// SubtractItem. Only when none remain is the slot emptied and the detached
				// instance removed.
				if (itemCount > 0)
				{
					SubtractItem(itemComponent.TemplateId, -1, context, ItemFlags.None, true);
				}
				else
				{
					// Remove nested item from the Playcard.
					var removedEntityId = Playcards.UnequipItemInSlot(playcard.Id, slot, context);
					RemoveInstance(removedEntityId, context);
				}
			}

			#endregion
		}

		#endregion
	}
}
