/*
 * Opens the star case for stars once the cooldown has passed. Commit subtracts the star cost, adds
 * a random drop with the NotDroppedInCase flag passed in, records the current ticks as the last
 * receive time, and raises CaseWasOpenedEvent with the dropped items.
 */
using System;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Commands.Strategy.Cases
{
	public class ReceiveStarCaseCommand : StrategyCommand
	{
		public override RequirementsBlock GetCondition()
		{
			return new RequirementsBlock(){
				{Check.HasEnoughStarsForCase, OnCheckFailure.Continue},
				{Check.StarCaseCooldownPassed, OnCheckFailure.Continue}
			};
		}


		protected override void Commit(ExecutionContext context)
		{
			var gameData = context.Resolve<GameData>();
			var player = context.Resolve<PlayerHelper>().GetPlayer();
			var random = context.Random;

			var starCase = gameData.CaseSettings.StarCase;
			var starCaseCost = gameData.CaseSettings.StarCaseCost.ToItems();

			// The cost is subtracted before the drop is rolled, using the context's Random.
			StrategyCommand.Items.SubtractCost(starCaseCost, context);

			var itemsDropped = StrategyCommand.Cases.AddDrop(starCase, random, context, itemFlags: ItemFlags.NotDroppedInCase);

			// The timestamp is written only after the drop, in the same commit.
			player.LastStarCaseReceiveTime = context.Time.Ticks;
			context.Events.Add(new CaseWasOpenedEvent(starCase.Id, itemsDropped));
		}


		public override string ToString()
		{
			return $"{RemoveCommandSuffix(GetType().Name)}.";
		}
	}
}
