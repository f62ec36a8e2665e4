using Evrino.MadDogs.Game.Events;
using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Game.Commands.Strategy.Multiplayer
{
    /// <summary>
    /// Starts the multiplayer match on the map with playcards and car, starts the battle.
    /// </summary>
    public sealed class StartMultiplayerMatchCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the multiplayer map identifier.
        /// </summary>
        /// <value>
        /// The multiplayer map identifier.
        /// </value>
        public string MapId { get; set; }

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

        /// <summary>
        /// Gets or sets whether the opponent is a bot, as the matchmaker found it; reported in the event.
        /// </summary>
        public bool WithBot { get; set; }

        /// <summary>
        /// Gets or sets the first turn bets of the match, as the matchmaker took them; reported in the event.
        /// </summary>
        public int FirstTurnBetRealMoney { get; set; }

        /// <inheritdoc cref="FirstTurnBetRealMoney" />
        public int FirstTurnBetMoney { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            if(MapId == null) throw new InvalidOperationException("MapId parameter is not set.");

            RequirementsBlock block = new RequirementsBlock();
            block.Add(Check.MultiplayerMapExists, MapId, OnCheckFailure.Stop);
            AddSquadChecks(block, BattleRoomId, PlaycardItemIds, CarItemId);
            // The match wounds the playcards, so each must have the hit points for it.
            foreach(var playcardId in PlaycardItemIds)
                block.Add(Check.EnoughHitPointsForBattle, playcardId, OnCheckFailure.Continue);

            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            TakeSquadToBattle(context, MapId, BattleRoomId, PlaycardItemIds, CarItemId,
                out string carTemplateId, out string[] playcardTemplateIds, out string[] itemTemplateIds);

            context.Events.Add(new MultiplayerMatchStartedEvent(
                MapId, BattleRoomId, PlaycardItemIds.Count, itemTemplateIds.Length,
                playcardTemplateIds, itemTemplateIds, carTemplateId, WithBot, FirstTurnBetRealMoney, FirstTurnBetMoney));
        }

        /// <inheritdoc />
        public override string ToString() =>
            $"{RemoveCommandSuffix(GetType().Name)}, Map Id: {MapId}, " +
            $"Playcard Ids: {string.Join(", ", PlaycardItemIds?.ToArray() ?? Array.Empty<int>())}, " +
            $"Car Id: {CarItemId}, Battle Room Id: {BattleRoomId}.";
    }
}
