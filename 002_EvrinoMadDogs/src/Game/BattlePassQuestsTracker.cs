/*
 * Tracks battle pass quest progress. The constructor builds one inner tracker for each quest whose
 * template is found in game data, compiling that template's event handler once. Progress arrives
 * in two ways: as tracked game events through HandleEvent, which runs every tracker's compiled
 * handler, or as a direct value for one quest through AddValue. Both paths skip quests that are
 * completed, past their end time, or absent from the stored quest list. They clamp the count at
 * CountToComplete and add a progress event to the execution context, plus a completed event once
 * the target is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game
{
    public class BattlePassQuestsTracker
    {
        /// <summary>
        /// Holds only quests whose template was found in game data, so events and values for any
        /// other quest are ignored.
        /// </summary>
        private readonly List<QuestTracker> trackers;

        private readonly List<BattlePassQuestInfo> quests;

        private readonly string battlePassTemplateId;
        
        public BattlePassQuestsTracker(GameData gameData, List<BattlePassQuestInfo> quests, string battlePassTemplateId)
        {
            if (gameData == null) throw new ArgumentNullException("gameData");
            if (quests == null) throw new ArgumentNullException("quests");

            this.trackers = new List<QuestTracker>();
            // The list is kept by reference, so the Contains checks in AddValue and HandleEvent
            // reflect later changes the caller makes to it.
            this.quests = quests;
            this.battlePassTemplateId = battlePassTemplateId;
            
            foreach (var battlePassQuest in quests)
            {
                var battlePassQuestParam = gameData.FindBattlePassQuest(battlePassQuest.TemplateId);
                if (battlePassQuestParam == null) continue;


                // The handler is compiled once here, and the uncompiled form is kept as Expression
                // only so it can be written to the error log.
                var questTracker = new QuestTracker(battlePassQuest.Id, battlePassQuest, battlePassQuestParam.EventHandler.CompileAot(), battlePassQuestParam.EventHandler, battlePassQuestParam.UseValueToCount);

                trackers.Add(questTracker);
            }
        }

        public void AddValue(string questId, int value, ExecutionContext context)
        {
            // Matches on the quest Id, and an unknown id is silently ignored.
            var tracker = trackers.FirstOrDefault(qt => qt.Quest.Id == questId);

            if (tracker == null) return;

            var time = context.Resolve<GameTime>();

            // A quest whose EndTime equals the current ticks counts as expired, the same as the <=
            // test in HandleEvent.
            if (!tracker.Quest.IsCompleted && tracker.Quest.EndTime > time.Ticks && quests.Contains(tracker.Quest))
            {
                var delta = tracker.AddDelta(value);
                if (delta == 0)
                {
                    return;
                }
                
                // The divisor is at least 1, so a target of 0 cannot divide by zero. For example,
                // a count of 3 with a target of 10 gives 0.3, and the result is capped at 1.
                var percent = Math.Min(1f, Math.Abs(tracker.Quest.CurrentCount / Math.Max(1f, tracker.Quest.CountToComplete)));
                context.Events.Add(new BattlePassQuestProgressChangedEvent(tracker.Id, tracker.Quest.TemplateId, battlePassTemplateId, tracker.Quest.Day, tracker.Quest.Type, percent, tracker.Quest.CurrentCount, tracker.Quest.CountToComplete));

                // A completed event is added every time a nonzero change leaves the count at or
                // above the target. Nothing here sets IsCompleted.
                if (tracker.Quest.CurrentCount < tracker.Quest.CountToComplete) return;

                context.Events.Add(new BattlePassQuestCompletedEvent(tracker.Id, tracker.Quest.TemplateId, battlePassTemplateId, tracker.Quest.Day, tracker.Quest.Type, percent, tracker.Quest.CurrentCount, tracker.Quest.CountToComplete));
            }
        }

        internal void HandleEvent(TrackedEvents eventObj, ExecutionContext context)
        {
            if (eventObj == null) throw new ArgumentNullException("eventObj");

            var time = context.Resolve<GameTime>();

            foreach (var tracker in trackers)
            {
                if (tracker.Quest.IsCompleted || tracker.Quest.EndTime <= time.Ticks ||!quests.Contains(tracker.Quest))
                    continue;

                long delta;
                try
                {
                    delta = tracker.Handle(eventObj);
                }
                catch(Exception e)
                {
                    // ThreadAbortException is rethrown. Any other failure is logged and skips only
                    // this tracker, so the remaining quests still see the event.
                    if (e is System.Threading.ThreadAbortException)
                        throw;

                    var log = context.Resolve<ILogManager>().GetLogger(GetType());
                    log.ErrorFormat("An error occurred while handling '{0}' event with '{1}' questTracker:{2}{3}{2}Expression:{2}{4}", eventObj, tracker.Quest.TemplateId, Environment.NewLine, e, tracker.Expression);
                    continue;
                }
                
                if (delta == 0)
                {
                    continue;
                }

                var percent = Math.Min(1f, Math.Abs(tracker.Quest.CurrentCount / Math.Max(1f, tracker.Quest.CountToComplete)));
                context.Events.Add(new BattlePassQuestProgressChangedEvent(tracker.Id, tracker.Quest.TemplateId, battlePassTemplateId, tracker.Quest.Day, tracker.Quest.Type, percent, tracker.Quest.CurrentCount, tracker.Quest.CountToComplete));

                if (tracker.Quest.CurrentCount < tracker.Quest.CountToComplete) continue;

                context.Events.Add(new BattlePassQuestCompletedEvent(tracker.Id, tracker.Quest.TemplateId, battlePassTemplateId, tracker.Quest.Day, tracker.Quest.Type, percent, tracker.Quest.CurrentCount, tracker.Quest.CountToComplete));
            }
        }

        private sealed class QuestTracker
        {
            /// <summary>
            /// Maps an event to an amount, where 0 means the event does not affect the quest.
            /// </summary>
            private readonly Func<TrackedEvents,int> handler;
            /// <summary>
            /// When true, the handler's value replaces the count instead of adding to it.
            /// </summary>
            private readonly bool useValue;
            
            public string Id { get; private set; }

            public BattlePassQuestInfo Quest { get; private set; }

            public object Expression { get; private set; }

            public QuestTracker(string id, BattlePassQuestInfo quest, Func<TrackedEvents, int> handler, object expression, bool useValue = false)
            {
                if (id == null) throw new ArgumentNullException("id");
                if (handler == null) throw new ArgumentNullException("handler");
                if (quest == null) throw new ArgumentNullException("quest");
                
                this.Id = id;
                this.handler = handler;
                this.Expression = expression;
                this.Quest = quest;
                this.useValue = useValue;
            }

            public long Handle(TrackedEvents eventObj)
            {
                if (eventObj == null) throw new ArgumentNullException("eventObj");

                var value = handler(eventObj);
                if (value == 0)
                    return 0;

                // With additive counting, a count of 4, a value of 3 and a target of 5 give 5. In
                // replace mode, a value of 2 sets the count to 2 even if it was higher. The raw
                // value is returned, so callers report progress even when clamping changed
                // nothing.
                var newCount = this.useValue ? value : this.Quest.CurrentCount + value;
                
                this.Quest.CurrentCount = Math.Min(newCount, this.Quest.CountToComplete);
                return value;
            }

            /// <summary>
            /// Applies the same replace-or-add and clamp rule as Handle, but to a value supplied
            /// directly by AddValue.
            /// </summary>
            public long AddDelta(int delta)
            {
                if (delta == 0)
                    return 0;
                
                var newCount = this.useValue ? delta : this.Quest.CurrentCount + delta;
                
                this.Quest.CurrentCount = Math.Min(newCount, this.Quest.CountToComplete);
                return delta;
            }
        }
    }
}
