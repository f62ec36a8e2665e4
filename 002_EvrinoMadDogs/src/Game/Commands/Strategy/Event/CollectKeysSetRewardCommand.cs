/*
 * Grants the keys-set reward of the current game event. Commit finds the current event track,
 * looks up its event definition by EventId, and turns that definition's KeysSetReward into items.
 * It adds those items as a reward, sets KeysSetRewardCollected on the track, and adds an event
 * with the event id, stage, next stage level and items.
 */
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.Event
{
	public class CollectKeysSetRewardCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock()
			{
				Check.HasCurrentGameEvent,
				Check.IsNotCollectedKeysSetReward,
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var gameData = context.Resolve<GameData>();
			var gameEventAssistant = context.Resolve<GameEventHelper>();

			var gameEventTrack = gameEventAssistant.FindCurrentGameEvent();

			// If no current track is found, nothing is granted or marked.
			if (gameEventTrack == null)
				return;

			var gameEvent = gameData.GetEvent(gameEventTrack.EventId);

			var itemsWithQuantity = gameEvent.KeysSetReward.ToItems();
			Items.AddReward(itemsWithQuantity, context);

			// The flag is set only after the reward has been added.
			gameEventTrack.KeysSetRewardCollected = true;

			context.Events.Add(new GameEventKeysSetRewardCollectedEvent(
				gameEventTrack.EventId, gameEventTrack.CurrentStage?.StageId,
				gameEventTrack.NextStageLevelId, 
				itemsWithQuantity));
		}


		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}.";
		}
	}
}
