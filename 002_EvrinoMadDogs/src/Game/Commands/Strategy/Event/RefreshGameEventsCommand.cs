/*
 * Keeps the player's game event state in step with the clock in three ordered steps: completed
 * events are removed, a new event is joined when none is current, and the current event's active
 * stage is ended or advanced. Wall-clock dates from game data become game ticks by measuring their
 * gap from the player's current date time and adding it to GameTime.Ticks.
 * SetParametersForNextStage, shared by the join and advance steps, picks the stage's first level,
 * an enemy level based on the player's card power, up to four enemies and an optional car.
 */
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System.Linq;
using System.Collections.Generic;
using static System.ServiceProviderExtensions;

namespace Evrino.MadDogs.Game.Commands.Strategy.Event
{
    /// <summary>
    /// Refreshes game events.
    /// </summary>
    public class RefreshGameEventsCommand : StrategyCommand
    {
        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            var block = new RequirementsBlock();
            block.Add(Check.CouldRefreshGameEvents, OnCheckFailure.Continue);
            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            // get helpers
            var gameEventHelper = context.Resolve<GameEventHelper>();
            // Completed events are deleted before the join step checks HasCurrentGameEvent, and
            // the join runs before the stage refresh so a newly joined event is checked in the
            // same pass.
            LeaveCompletedGameEventsIfNecessary(gameEventHelper, context);
            JoinToGameEventIfNecessary(gameEventHelper, context);
            RefreshCurrentStageIfNecessary(gameEventHelper, context);
        }

        private static void LeaveCompletedGameEventsIfNecessary(GameEventHelper gameEventHelper, ExecutionContext context)
        {
            // The results are copied into a list before any entity is deleted in the loop.
            List<GameEventComponent> list = gameEventHelper.FindCompletedGameEvents().ToList();
            foreach(var completedEvent in list)
            {
                var eventEntity = gameEventHelper.FindEntity(completedEvent.EventId);
                // The completion event is raised even when no entity was found for the id.
                if(eventEntity != null) eventEntity.Delete();
                context.Events.Add(new GameEventCompletedEvent(completedEvent.EventId,
                    completedEvent.CurrentStage?.StageId, completedEvent.NextStageLevelId));
            }
        }

        private static void JoinToGameEventIfNecessary(GameEventHelper gameEventHelper, ExecutionContext context)
        {
            // Only one event is joined at a time.
            if(gameEventHelper.HasCurrentGameEvent) return;

            // find next good game event to join
            var template = gameEventHelper.GetNextGameEvent();
            if(template == null) return;

            var gameData = context.Resolve<GameData>();
            var parameters = gameData.FindEvent(template.Id);
            if(parameters == null) return;

            var gameTime = context.Resolve<GameTime>();
            var playerHelper = context.Resolve<PlayerHelper>();
            var playerDateTimeNow = playerHelper.GetPlayerDateTimeNow();
            // The remaining event time is measured from the player's current time. A finish two
            // hours ahead becomes gameTime.Ticks plus two hours of ticks, and a finish already
            // past clamps EndTime to the current tick.
            var eventEndTimeInTicks = (parameters.FinishDateTime - playerDateTimeNow).Ticks;

            GameEventComponent gameEvent = new GameEventComponent
            {
                EventId = parameters.Id,
                EndTime = eventEndTimeInTicks < 0 ? gameTime.Ticks : gameTime.Ticks + eventEndTimeInTicks,
            };

            // prepare stages
            foreach(var stageParameters in parameters.Stages.OrderBy(s => s.StartDate))
            {
                // Stage bounds are converted the same way but without clamping, so past stages get
                // times before the current tick.
                var stageStartTime = stageParameters.StartDateTime - playerDateTimeNow;
                var stageEndTime = stageParameters.FinishDateTime - playerDateTimeNow;
                var stage = new GameEventStage
                {
                    StageId = stageParameters.Id,
                    StartTime = gameTime.Ticks + stageStartTime.Ticks,
                    EndTime = gameTime.Ticks + stageEndTime.Ticks,
                };
                gameEvent.Stages.Add(stage);

                // if this event stage is current now
                if(stageParameters.StartDateTime <= playerDateTimeNow &&
                   stageParameters.FinishDateTime > playerDateTimeNow)
                {
                    gameEvent.CurrentStage = stage;
                }
            }

            // prepare enemies for level
            if(gameEvent.CurrentStage != null)
                SetParametersForNextStage(gameEvent.CurrentStage.StageId, gameEvent, context);
            EntityWorldUtils.CreateGameEvent(context.GameWorld.World, gameEvent);
            context.Events.Add(new GameEventJoinedEvent(gameEvent.EventId,
                gameEvent.CurrentStage?.StageId, gameEvent.NextStageLevelId));
        }

        private static void RefreshCurrentStageIfNecessary(GameEventHelper gameEventHelper, ExecutionContext context)
        {
            var gameEvent = gameEventHelper.FindCurrentGameEvent();
            if(gameEvent == null) return;

            var gameTime = context.Resolve<GameTime>();
            string endedStageId = null;

            // if current event stage had ended
            if(gameEvent.CurrentStage != null &&
               gameEvent.CurrentStage.EndTime < gameTime.Ticks)
            {
                // The ended stage instance replaces its entry in Stages and moves to the end. Its
                // EndTime is now below the current tick, which keeps it from being picked again
                // below.
                gameEvent.Stages.RemoveAll(stage => stage.StageId == gameEvent.CurrentStage.StageId);
                gameEvent.Stages.Add(gameEvent.CurrentStage);
                endedStageId = gameEvent.CurrentStage.StageId;
                gameEvent.CurrentStage = null;
                gameEvent.NextStageLevelId = null;
                gameEvent.NextStageLevelEnemyCarId = null;
                gameEvent.NextStageLevelEnemies = new List<GameEventEnemy>(4);
                context.Events.Add(new GameEventStageEndedEvent(gameEvent.EventId, endedStageId));
            }

            // advance to the next current event stage
            var currentStage = gameEvent.Stages.OrderBy(s => s.StartTime).FirstOrDefault(
                ns => ns.StartTime <= gameTime.Ticks && ns.EndTime > gameTime.Ticks);
            // Nothing changes while a stage is still current or when no stage window contains now.
            // After a stage ends, the next one can start in the same call, and the event names the
            // stage that ended.
            if(gameEvent.CurrentStage != null || currentStage == null) return;
            gameEvent.CurrentStage = currentStage;
            SetParametersForNextStage(currentStage.StageId, gameEvent, context);
            context.Events.Add(new GameEventStageStartedEvent(gameEvent.EventId,
                gameEvent.CurrentStage.StageId, endedStageId));
        }

        /// <summary>
        /// Sets the next level, enemies and optional car for a stage; returns without changes when
        /// the stage or its first level is not found.
        /// </summary>
        private static void SetParametersForNextStage(string nextStageId, GameEventComponent gameEventComponent, ExecutionContext context)
        {
            var gameData = context.Resolve<GameData>();
            var random = context.Resolve<GameRandom>();
            var nextStage = gameData.FindEventStage(nextStageId);
            var firstLevelId = nextStage?.Levels?.FirstOrDefault()?.Id;
            if(string.IsNullOrEmpty(firstLevelId)) return;

            const int defaultEnemyId = 1;
            var enemyParameters = gameData.FindEventEnemy(defaultEnemyId);
            var itemsHelper = context.Resolve<ItemsHelper>();
            // Player power is the sum of the four highest playcard levels, so levels 10, 8, 7, 5,
            // 3 give 30.
            var playerPower = itemsHelper.ListPlaycards().Select(itemsHelper.GetPlaycard)
                .OrderByDescending(p => p.Level).Take(4).Sum(p => p.Level);
            // Picks the lowest PlayerPower threshold at or above that power: for 30, thresholds
            // 20, 35 and 50 give 35. When the power is above every threshold, the highest one is
            // used.
            var enemyLevel = enemyParameters.LevelsByPower.OrderBy(e => e.PlayerPower)
                .FirstOrDefault(e => e.PlayerPower >= playerPower);
            if(enemyLevel == null)
                enemyLevel = enemyParameters.LevelsByPower.OrderByDescending(e => e.PlayerPower).First();
            // Possible enemies all get equal weight and at most four are taken; every chosen enemy
            // gets the same level.
            var enemyPlaycardTemplates = nextStage.PossibleEnemies.ToMagicBag(p => 1d).ChooseFromAll(random)
                .Take(4).ToList();
            // Without any possible cars the car id is left as it was.
            if(nextStage.PossibleEnemyCars.Any())
                gameEventComponent.NextStageLevelEnemyCarId =
                    random.Choose(nextStage.PossibleEnemyCars).Id;

            gameEventComponent.NextStageLevelId = firstLevelId;
            gameEventComponent.NextStageLevelEnemies = enemyPlaycardTemplates
                .Select(enemyTemplate => new GameEventEnemy
                {
                    PlaycardTemplateId = enemyTemplate.Id,
                    Level = enemyLevel.Level,
                })
                .ToList();
        }

        /// <inheritdoc />
        public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}.";
    }
}
