using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.ServiceProviderExtensions;

namespace Evrino.MadDogs.Game.Commands.Strategy.Event
{
    /// <summary>
    /// Starts the game event level with playcards and car, starts the battle.
    /// </summary>
    public class StartGameEventLevelCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the event level identifier.
        /// </summary>
        /// <value>
        /// The event level identifier.
        /// </value>
        public string EventLevelId { get; set; }

        /// <summary>
        /// Gets or sets the battle room identifier.
        /// </summary>
        /// <value>
        /// The battle room identifier.
        /// </value>
        public string BattleRoomId { get; set; }

        /// <summary>
        /// Gets or sets the playcard item identifiers.
        /// </summary>
        /// <value>
        /// The playcard item identifiers.
        /// </value>
        public List<int> PlaycardItemIds { get; set; }

        /// <summary>
        /// Gets or sets the car item identifier.
        /// </summary>
        /// <value>
        /// The car item identifier.
        /// </value>
        public int CarItemId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            if(EventLevelId == null) throw new InvalidOperationException("EventLevelId parameter is not set.");

            RequirementsBlock block = new RequirementsBlock();
            block.Add(Check.HasCurrentGameEvent, OnCheckFailure.Continue);
            // Stop is used where the later checks need this item or level to exist.
            block.Add(Check.EventLevelIsExists, EventLevelId, OnCheckFailure.Stop);
            block.Add(Check.EventLevelIsNotCompleted, EventLevelId, OnCheckFailure.Continue);
            block.Add(Check.HasCurrentStageGameEvent, OnCheckFailure.Continue);
            block.Add(Check.EnoughEnergyForStartGameEventLevel, EventLevelId, OnCheckFailure.Continue);
            block.Add(Check.IsNextEventLevel, EventLevelId, OnCheckFailure.Continue);
            AddSquadChecks(block, BattleRoomId, PlaycardItemIds, CarItemId);

            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            TakeSquadToBattle(context, EventLevelId, BattleRoomId, PlaycardItemIds, CarItemId,
                out string carTemplateId, out string[] playcardTemplateIds, out string[] itemTemplateIds);

            var gameData = context.Resolve<GameData>();
            var eventLevel = gameData.GetEventLevel(EventLevelId);
            // The energy is taken after the battle is created, and only for levels with a positive
            // cost.
            if(eventLevel.EnergyCost > 0)
                Items.SubtractCost(new ItemsWithQuantity { { "EventEnergy", eventLevel.EnergyCost } },
                    context, null, false);

            context.Events.Add(new GameEventLevelStartedEvent(
                EventLevelId, BattleRoomId, PlaycardItemIds.Count, itemTemplateIds.Length,
                playcardTemplateIds, itemTemplateIds, carTemplateId));
        }

        /// <inheritdoc />
        public override string ToString() =>
            $"{RemoveCommandSuffix(GetType().Name)}, Game event level Id: {EventLevelId}, " +
            $"Playcard Ids: {string.Join(", ", PlaycardItemIds?.ToArray() ?? Array.Empty<int>())}, " +
            $"Car Id: {CarItemId}, Battle Room Id: {BattleRoomId}.";
    }
}
