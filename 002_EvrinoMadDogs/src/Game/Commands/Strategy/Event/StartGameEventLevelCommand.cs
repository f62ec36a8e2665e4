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
            // These throw at once instead of failing a check, because the requirement checks below
            // depend on the parameters being set.
            if(EventLevelId == null) throw new InvalidOperationException("EventLevelId parameter is not set.");
            if(BattleRoomId == null) throw new InvalidOperationException("BattleRoomId parameter is not set.");
            if(PlaycardItemIds == null) throw new InvalidOperationException("PlaycardItemIds parameter is not set.");
            if(PlaycardItemIds.Count == 0) throw new InvalidOperationException("PlaycardItemIds parameter is empty.");
            // At most four playcards are allowed, and duplicates would occupy the same card twice.
            if(PlaycardItemIds.Count > 4) throw new InvalidOperationException("PlaycardItemIds parameter is out of range.");
            if(PlaycardItemIds.Count != PlaycardItemIds.Distinct().Count())
                throw new InvalidOperationException("PlaycardItemIds should be non-duplicate ids.");

            RequirementsBlock block = new RequirementsBlock();
            block.Add(Check.HasCurrentGameEvent, OnCheckFailure.Continue);
            // Stop is used where the later checks need this item or level to exist.
            block.Add(Check.EventLevelIsExists, EventLevelId, OnCheckFailure.Stop);
            block.Add(Check.EventLevelIsNotCompleted, EventLevelId, OnCheckFailure.Continue);
            block.Add(Check.HasCurrentStageGameEvent, OnCheckFailure.Continue);
            block.Add(Check.EnoughEnergyForStartGameEventLevel, EventLevelId, OnCheckFailure.Continue);
            block.Add(Check.IsNextEventLevel, EventLevelId, OnCheckFailure.Continue);
            block.Add(Check.BattleIsNotStarted, OnCheckFailure.Continue);
            block.Add(Check.ItemIsExists, CarItemId, OnCheckFailure.Stop);
            block.Add(Check.ItemTypeIs, CarItemId, ItemType.Car, OnCheckFailure.Continue);
            block.Add(Check.ItemIsNotOccupied, CarItemId, OnCheckFailure.Continue);
            block.Add(Check.CarIsPremiumAndAvailable, CarItemId, OnCheckFailure.Continue);

            // for each playcard id
            foreach(var playcardId in PlaycardItemIds)
            {
                block.Add(Check.ItemIsExists, playcardId, OnCheckFailure.Stop);
                block.Add(Check.ItemTypeIs, playcardId, ItemType.Playcard, OnCheckFailure.Stop);
                block.Add(Check.PlaycardIsNotBusy, playcardId, OnCheckFailure.Continue);
            }

            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            var itemsHelper = context.Resolve<ItemsHelper>();
            string carTemplateId = null;
            List<string> playcardTemplateIds;
            OrderedSet<int> utilityItemIds;
            List<string> itemTemplateIds;

            // change car occupation
            if(CarItemId != 0)
            {
                CarComponent car = itemsHelper.GetCar(CarItemId);
                Items.ChangeInstanceOccupation(CarItemId, Occupation.InBattle, context);
                carTemplateId = car.TemplateId;
                context.Events.Add(new CarTakenToBattleEvent(EventLevelId, car.TemplateId));
            }

            // for each playcard id
            playcardTemplateIds = new List<string>();
            // An ordered set is used because playcards can share equipment, and each item must be
            // occupied and reported only once.
            utilityItemIds = new OrderedSet<int>();
            foreach(var playcardId in PlaycardItemIds)
            {
                Items.ChangeInstanceOccupation(playcardId, Occupation.InBattle, context);
                PlaycardComponent playcard = itemsHelper.GetPlaycard(playcardId);
                utilityItemIds.Add(playcard.UtilityItemId);
                utilityItemIds.Add(playcard.ArmorItemId);
                utilityItemIds.Add(playcard.AmmoItemId);
                playcardTemplateIds.Add(playcard.TemplateId);
                context.Events.Add(new PlaycardTakenToBattleEvent(EventLevelId, playcard.TemplateId));
            }

            // for each item id
            utilityItemIds.Remove(0);
            itemTemplateIds = new List<string>();
            foreach(int utilityItemId in utilityItemIds)
            {
                Items.ChangeInstanceOccupation(utilityItemId, Occupation.InBattle, context);
                ItemComponent item = itemsHelper.GetItem(utilityItemId);
                itemTemplateIds.Add(item.TemplateId);
                context.Events.Add(new ItemTakenToBattleEvent(EventLevelId, item.TemplateId));
            }

            // create battle
            EntityWorldUtils.CreateBattle(context.GameWorld.World, EventLevelId, BattleRoomId, PlaycardItemIds, CarItemId,
                utilityItemIds.ToList(), context.Time.Ticks);

            var gameData = context.Resolve<GameData>();
            var eventLevel = gameData.GetEventLevel(EventLevelId);
            // The energy is taken after the battle is created, and only for levels with a positive
            // cost.
            if(eventLevel.EnergyCost > 0)
                Items.SubtractCost(new ItemsWithQuantity { { "EventEnergy", eventLevel.EnergyCost } },
                    context, null, false);

            context.Events.Add(new GameEventLevelStartedEvent(
                EventLevelId, BattleRoomId, PlaycardItemIds.Count, utilityItemIds.Count,
                playcardTemplateIds.ToArray(), itemTemplateIds.ToArray(), carTemplateId));
        }

        /// <inheritdoc />
        public override string ToString() =>
            $"{RemoveCommandSuffix(GetType().Name)}, Game event level Id: {EventLevelId}, " +
            $"Playcard Ids: {string.Join(", ", PlaycardItemIds?.ToArray() ?? Array.Empty<int>())}, " +
            $"Car Id: {CarItemId}, Battle Room Id: {BattleRoomId}.";
    }
}
