using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Provides access to the game events the player has joined (the "GAME_EVENT" group). An event
    /// is current until its end time has passed; after that it is completed and waits to be left.
    /// </summary>
    public sealed class GameEventHelper : HelperBase
    {
        public GameEventHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        private long Now { get { return this.Resolve<GameTime>().Ticks; } }

        public bool HasCurrentGameEvent { get { return FindCurrentGameEvent() != null; } }

        public bool HasCompletedGameEvents { get { return FindCompletedGameEvents().Any(); } }

        /// <summary>
        /// Lists the game events the player has joined, current and completed.
        /// </summary>
        public IEnumerable<GameEventComponent> List()
        {
            return ListEntities().Select(GetGameEvent);
        }

        public Entity FindEntity(string eventId)
        {
            if (eventId == null) throw new ArgumentNullException("eventId");

            return ListEntities().FirstOrDefault(entity => GetGameEvent(entity).EventId == eventId);
        }

        /// <summary>
        /// Finds the joined event that has not ended yet, or null.
        /// </summary>
        public GameEventComponent FindCurrentGameEvent()
        {
            var now = Now;
            return List().FirstOrDefault(gameEvent => gameEvent.EndTime > now);
        }

        /// <summary>
        /// Lists the joined events whose end time has passed.
        /// </summary>
        public IEnumerable<GameEventComponent> FindCompletedGameEvents()
        {
            var now = Now;
            return List().Where(gameEvent => gameEvent.EndTime <= now);
        }

        /// <summary>
        /// Gets the game data event running now on the player's clock that the player has not
        /// joined yet, the earliest started first; null when there is none.
        /// </summary>
        public Event GetNextGameEvent()
        {
            var playerDateTimeNow = this.Resolve<PlayerHelper>().GetPlayerDateTimeNow();
            var joinedEventIds = new HashSet<string>(List().Select(gameEvent => gameEvent.EventId));

            return GameData.GetEvents(false)
                .Where(gameEvent => gameEvent.StartDateTime <= playerDateTimeNow && gameEvent.FinishDateTime > playerDateTimeNow)
                .Where(gameEvent => !joinedEventIds.Contains(gameEvent.Id))
                .OrderBy(gameEvent => gameEvent.StartDateTime)
                .FirstOrDefault();
        }

        public bool CanJoinToGameEvent()
        {
            return !HasCurrentGameEvent && GetNextGameEvent() != null;
        }

        /// <summary>
        /// True when the current event's stage has ended, or when it has no stage and one of its
        /// stages covers the current time.
        /// </summary>
        public bool CouldRefreshCurrentStage()
        {
            var gameEvent = FindCurrentGameEvent();
            if (gameEvent == null) return false;

            var now = Now;
            if (gameEvent.CurrentStage != null)
                return gameEvent.CurrentStage.EndTime < now;

            return gameEvent.Stages.Any(stage => stage.StartTime <= now && stage.EndTime > now);
        }

        /// <summary>
        /// Event energy generated since the energy starting time of the current event: one unit
        /// per generation period, up to the free room below the capacity. 0 without a current event.
        /// </summary>
        public int GetGeneratedGameEventEnergy()
        {
            var gameEvent = FindCurrentGameEvent();
            if (gameEvent == null) return 0;

            var settings = GameData.EventSettings;
            var period = settings.EventEnergyGenerationPeriod.Ticks;
            if (period <= 0) return 0;

            var freeRoom = settings.EventEnergyCapacity - this.Resolve<ItemsHelper>().GetQuantity(ItemTemplatesId.EventEnergy);
            if (freeRoom <= 0) return 0;

            var generated = Math.Max(0L, Now - gameEvent.EnergyStartingTime) / period;
            return (int)Math.Min(generated, freeRoom);
        }

        /// <summary>
        /// Restarts energy generation of the current event from now.
        /// </summary>
        public void UpdateEnergyStartingTime()
        {
            var gameEvent = FindCurrentGameEvent();
            if (gameEvent == null) return;

            gameEvent.EnergyStartingTime = Now;
        }

        /// <summary>
        /// Energy is not generated while the player holds a full capacity, so spending from a full
        /// stock below the capacity starts generation from now.
        /// </summary>
        public void SetGameEventEnergyStartingTimeAfterSpentIfNecessary(int quantityWas, int quantityNow)
        {
            var capacity = GameData.EventSettings.EventEnergyCapacity;
            if (quantityWas < capacity || quantityNow >= capacity) return;

            UpdateEnergyStartingTime();
        }

        public GameEventComponent GetGameEvent(Entity gameEventEntity)
        {
            if (gameEventEntity == null) throw new ArgumentNullException("gameEventEntity");

            if (gameEventEntity.Group != EntityWorldUtils.Groups.GAME_EVENT)
                throw new EntityNotInGroupArgumentException(EntityWorldUtils.Groups.GAME_EVENT, "gameEventEntity");

            var gameEvent = GetMappedComponent<GameEventComponent>(gameEventEntity);
            if (gameEvent == null)
                throw new EntityMissingComponentException(typeof(GameEventComponent));

            return gameEvent;
        }

        private IEnumerable<Entity> ListEntities()
        {
            return World.GroupManager.GetEntities(EntityWorldUtils.Groups.GAME_EVENT).Where(entity => !entity.IsDeleted);
        }
    }
}
