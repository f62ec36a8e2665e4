/*
 * Collects the energy that has built up for the current game event. It reads the generated amount
 * from GameEventHelper, grants it as an "EventEnergy" reward, updates the energy starting time,
 * and adds an event recording the amount and the current tick count.
 */
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Game.Helpers.Strategy;

namespace Evrino.MadDogs.Game.Commands.Strategy.Event
{
	public class CollectGameEventEnergyCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			// The requirements are that a game event is current and that event energy has been
			// generated.
			return new RequirementsBlock()
			{
				Check.HasCurrentGameEvent,
				Check.HasGameEventEnergyGenerated,
			};
		}

		protected override void Commit(ExecutionContext context)
		{
			var gameEventHelper = context.Resolve<GameEventHelper>();
			int generatedEnergy = gameEventHelper.GetGeneratedGameEventEnergy();

			var itemsWithQuantity = new ItemsWithQuantity { { "EventEnergy", generatedEnergy } };

			Items.AddReward(itemsWithQuantity, context);
			// This runs after the reward is added, so the amount granted is the one read before
			// the starting time changes.
			gameEventHelper.UpdateEnergyStartingTime();

			context.Events.Add(new GameEventEnergyCollectedEvent(generatedEnergy, context.Time.Ticks));
		}


		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}.";
		}
	}
}
