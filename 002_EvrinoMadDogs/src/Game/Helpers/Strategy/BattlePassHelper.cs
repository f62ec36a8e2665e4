/*
 * Reads battle pass components from the non-deleted entities of the BATTLEPASS group and appends
 * quests to the active pass. The status checks build on FindActiveBattlePass and
 * FindNextBattlePass. The day from GetBattlePassDay drives both CouldRefreshQuests and the end
 * time of daily quests. AddGlobalQuest and AddDailyQuests add BattlePassQuestInfo entries and
 * report each one as an AddedBattlePassQuestEvent on the caller's ExecutionContext. A quests
 * tracker is cached in a field until ResetQuestsTracker clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    public class BattlePassHelper : HelperBase
    {
        private const string BATTLE_PASS_GROUP = "BATTLEPASS";
        
        private GameTime GameTime => this.Resolve<GameTime>();
        /// <summary>
        /// Cached by GetOrCreateQuestsTracker and never rebuilt on its own, so ResetQuestsTracker
        /// must run before a tracker for a different pass can be made.
        /// </summary>
        private BattlePassQuestsTracker questsTracker = null;

        public BattlePassHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// A positive InAppPurchases counter selects the regular purchase, and a player with no
        /// recorded purchase gets the first-purchase offer.
        /// </summary>
        public InAppPurchase GetBattlePassInAppPurchase()
        {
            var gameData = Resolve<GameData>();
            var playerHelper = this.Resolve<PlayerHelper>();

            return playerHelper.EventsTracker.GetCounterValue("InAppPurchases") > 0
                ? gameData.BattlePassSettings.BattlePassInAppPurchase
                : gameData.BattlePassSettings.FirstBattlePassInAppPurchase;
        }

        /// <summary>
        /// Throws for a null entity, for an entity outside the BATTLEPASS group, or for one without
        /// a BattlePassComponent, so it never returns null.
        /// </summary>
        public BattlePassComponent GetBattlePass(Entity battlePassEntity)
        {
            if (battlePassEntity == null) throw new ArgumentNullException(nameof(battlePassEntity));
            if (battlePassEntity.Group != BATTLE_PASS_GROUP) throw new EntityNotInGroupArgumentException(BATTLE_PASS_GROUP, nameof(battlePassEntity));

            var battlePass = GetMappedComponent<BattlePassComponent>(battlePassEntity);
            if (battlePass == null) throw new EntityMissingComponentException(typeof(BattlePassComponent));
            
            return battlePass;
        }

        public IEnumerable<BattlePassComponent> List() => ListEntity().Select(GetMappedComponent<BattlePassComponent>);

        /// <summary>
        /// Predicates are chained with Where, so a component must pass all of them; with no
        /// predicates every component is returned.
        /// </summary>
        public IEnumerable<BattlePassComponent> List(params Func<BattlePassComponent, bool>[] predicates)
        {
            var components = List();

            foreach (var predicate in predicates) components = components.Where(predicate);

            return components;
        }

        /// <summary>
        /// Unlike FindEntity, an unknown id throws InvalidOperationException here.
        /// </summary>
        public Entity GetEntity(string templateId)
        {
            var entity = FindEntity(templateId);
            if (entity != null) return entity;

            throw new InvalidOperationException($"Unable to find battle pass with id {templateId}.");
        }
        
        /// <summary>
        /// SingleOrDefault returns null when no pass is Active and throws when several are.
        /// </summary>
        public BattlePassComponent FindActiveBattlePass() => List().SingleOrDefault(bp => bp.Status == BattlePassStatus.Active);
        public bool HasBattlePass() => FindActiveBattlePass() != null;
        /// <summary>
        /// Candidates are passes not yet joined (Planned, as RefreshBattlePassesCommand creates them) whose window contains now; the
        /// earliest-starting one wins.
        /// </summary>
        public BattlePassComponent FindNextBattlePass()
        {
            var now = GameTime.Ticks;
            return List()
                .Where(bp => bp.Status == BattlePassStatus.Planned && bp.StartTime <= now && bp.EndTime > now)
                .OrderBy(bp => bp.StartTime)
                .FirstOrDefault();
        }

        /// <summary>
        /// Needs no active pass and a pass from FindNextBattlePass; that template's
        /// ActivationCondition, when set, then decides through a SpecialOfferRequirementContext.
        /// </summary>
        public bool CanJoinToBattlePass()
        {
            if (HasBattlePass()) return false;

            var nextBattlePass = FindNextBattlePass();
            if (nextBattlePass == null) return false;

            var battlePassTemplate = GameData.GetBattlePass(nextBattlePass.Id);

            if (battlePassTemplate.ActivationCondition == null)
                return true;

            var requirementContext = new SpecialOfferRequirementContext(this);
            return battlePassTemplate.ActivationCondition.Invoke(requirementContext);
        }

        /// <summary>
        /// True only for an Active pass whose EndTime is strictly before now; a pass ending exactly
        /// now is not completable yet.
        /// </summary>
        public bool CanCompleteBattlePass()
        {
            var battlePass = FindActiveBattlePass();
            if (battlePass == null) return false;

            var now = GameTime.Ticks;
            var battlePassEndTime = battlePass.EndTime;
            return battlePassEndTime < now;
        }

        /// <summary>
        /// Gives the 1-based day since StartTime, capped at the highest setup Day for this pass;
        /// Max throws if the pass has no setups.
        /// </summary>
        public int GetBattlePassDay(BattlePassComponent battlePass)
        {
            var gameData = Resolve<GameData>();
            
            var maxDay = gameData
                .GetBattlePassQuestSetups()
                .Where(s => s.BattlePass.Id == battlePass.Id)
                .Max(s => s.Day);
            
            var dayDuration = gameData.BattlePassSettings.DayDuration.Ticks;
            // Both branches give the elapsed ticks; for example StartTime 100, now 250 and
            // DayDuration 100 give 150, so day = 150 / 100 + 1 = 2.
            var timePassedSinceStart = battlePass.StartTime >= 0
                ? Math.Abs(GameTime.Ticks - battlePass.StartTime)
                : Math.Abs(Math.Abs(battlePass.StartTime) + GameTime.Ticks);
                    
            var day = (int) (timePassedSinceStart / dayDuration) + 1;
                    
            return Math.Min(day, maxDay);
        }

        /// <summary>
        /// Returns null without caching when no pass is active; otherwise the first call builds the
        /// tracker and later calls return that same instance.
        /// </summary>
        public BattlePassQuestsTracker GetOrCreateQuestsTracker()
        {
            var battlePass = FindActiveBattlePass();
            if (battlePass == null) return null;

            return questsTracker ??
                      (questsTracker = new BattlePassQuestsTracker(this.GameData, battlePass.Quests, battlePass.Id));
        }

        public void ResetQuestsTracker()
        {
            questsTracker = null;
        }

        /// <summary>
        /// True when a quest is completed but not awarded, or when a non-global quest belongs to an
        /// earlier day than the current one.
        /// </summary>
        public bool CouldRefreshQuests()
        {
            var battlePass = FindActiveBattlePass();
            if (battlePass == null) return false;

            var day = GetBattlePassDay(battlePass);
            foreach (var quest in battlePass.Quests)
            {
                if (quest.IsCompleted && !quest.IsAwarded) return true;
                if (quest.Type != BattlePassQuestType.Global && quest.Day < day) return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps at most one global quest, taken from the earliest setup not yet completed; its end
        /// time is the end of the pass.
        /// </summary>
        public void AddGlobalQuest(BattlePassComponent battlePass, ExecutionContext context)
        {
            var globalQuestExist = battlePass.Quests.Any(q => q.Type == BattlePassQuestType.Global);
            if (globalQuestExist) return;

            var battlePassHelper = this.Resolve<BattlePassHelper>();
            var questSetup = battlePassHelper.GetSetupWithNextGlobalQuest(battlePass);
            
            var quest = questSetup?.GlobalQuest;
            if (quest == null) return;

            var battlePassEndTime = battlePass.EndTime;
            var questInfo = new BattlePassQuestInfo(quest.Id, questSetup.Day, quest.Type, quest.CountToComplete, battlePassEndTime);
            battlePass.Quests.Add(questInfo);
            
            context.Events.Add(new AddedBattlePassQuestEvent(questInfo.Id, questInfo.TemplateId, battlePass.Id, questInfo.Type, questInfo.CountToComplete, questInfo.EndTime));
        }

        /// <summary>
        /// Adds the easy, medium and hard quests of the setup for this pass day; if no setup
        /// matches, nothing is added.
        /// </summary>
        public void AddDailyQuests(BattlePassComponent activeBattlePass, int battlePassDay, ExecutionContext context)
        {
            var gameTime = Resolve<GameTime>();
            var gameData = Resolve<GameData>();
            var questSetup = gameData
                .GetBattlePassQuestSetups()
                .FirstOrDefault(qs => qs.BattlePass.Id == activeBattlePass.Id && qs.Day == battlePassDay);
            if (questSetup == null) return;

            // The held quest types are captured before adding. A slot is skipped if its template's
            // Type differs from the slot or is already held, so repeated calls add no duplicates.
            var currentQuestTypes = activeBattlePass.Quests.Select(q => q.Type).ToHashSet();
            var nextDailyQuestDuration = GetNextDailyQuestDuration(activeBattlePass);
            // All three quests end together at the next day boundary of the pass.
            var questEndTime = gameTime.Ticks + nextDailyQuestDuration;
            
            var quest = questSetup.EasyQuest;
            if (quest != null && quest.Type == BattlePassQuestType.Easy && !currentQuestTypes.Contains(quest.Type))
            {
                var questInfo = new BattlePassQuestInfo(quest.Id, battlePassDay, quest.Type, quest.CountToComplete, questEndTime);
                activeBattlePass.Quests.Add(questInfo);
                
                context.Events.Add(new AddedBattlePassQuestEvent(questInfo.Id, questInfo.TemplateId, activeBattlePass.Id, questInfo.Type, questInfo.CountToComplete, questInfo.EndTime));
            }

            quest = questSetup.MediumQuest;
            if (quest != null && quest.Type == BattlePassQuestType.Medium && !currentQuestTypes.Contains(quest.Type))
            {
                var questInfo = new BattlePassQuestInfo(quest.Id, battlePassDay, quest.Type, quest.CountToComplete, questEndTime);
                activeBattlePass.Quests.Add(questInfo);
                
                context.Events.Add(new AddedBattlePassQuestEvent(questInfo.Id, questInfo.TemplateId, activeBattlePass.Id, questInfo.Type, questInfo.CountToComplete, questInfo.EndTime));
            }
            
            quest = questSetup.HardQuest;
            if (quest != null && quest.Type == BattlePassQuestType.Hard && !currentQuestTypes.Contains(quest.Type))
            {
                var questInfo = new BattlePassQuestInfo(quest.Id, battlePassDay, quest.Type, quest.CountToComplete, questEndTime);
                activeBattlePass.Quests.Add(questInfo);
                
                context.Events.Add(new AddedBattlePassQuestEvent(questInfo.Id, questInfo.TemplateId, activeBattlePass.Id, questInfo.Type, questInfo.CountToComplete, questInfo.EndTime));
            }
        }

        /// <summary>
        /// Returns the ticks from now to the end of the current pass day: StartTime 0, DayDuration
        /// 100 and now 250 give day 3 and a boundary at 300, so 50.
        /// </summary>
        private long GetNextDailyQuestDuration(BattlePassComponent battlePass)
        {
            var dayDuration = GameData.BattlePassSettings.DayDuration.Ticks;
            var currentDay = GetBattlePassDay(battlePass);

            var criticalMoment = battlePass.StartTime + currentDay * dayDuration;
            
            var gameTime = Resolve<GameTime>();
            // The day is capped at the last setup day, so the boundary can lie in the past. It is
            // pushed forward one day at a time, for example from 200 to 300 with a cap of 2.
            while (criticalMoment < gameTime.Ticks) 
                criticalMoment += dayDuration;

            var questDuration = criticalMoment - gameTime.Ticks;
            return questDuration;
        }

        /// <summary>
        /// Returns the lowest-Day setup whose MakeId(day, global quest id) is not in
        /// CompletedGlobalQuestIds, or null.
        /// </summary>
        private BattlePassQuestSetup GetSetupWithNextGlobalQuest(BattlePassComponent battlePass)
        {
            var orderedSetups = this.GameData.GetBattlePassQuestSetups()
                .Where(qs => qs.BattlePass.Id == battlePass.Id)
                .OrderBy(qs => qs.Day);
            
            foreach (var questSetup in orderedSetups)
            {
                if (battlePass.CompletedGlobalQuestIds.Contains(BattlePassQuestInfo.MakeId(questSetup.Day, questSetup.GlobalQuest.Id))) continue;

                return questSetup;
            }

            return null;
        }

        /// <summary>
        /// GetBattlePass throws on a live entity without its component, so such an entity ends the
        /// search instead of being skipped.
        /// </summary>
        private Entity FindEntity(string templateId)
        {
            var entities = World.GroupManager.GetEntities(BATTLE_PASS_GROUP);
            foreach (var entity in entities)
            {
                if (entity.IsDeleted) continue;
                
                var battlePass = GetBattlePass(entity);
                if (battlePass.Id == templateId) return entity;
            }

            return null;
        }
        
        private IEnumerable<Entity> ListEntity()
        {
            var entities = World.GroupManager.GetEntities(BATTLE_PASS_GROUP).Where(entity => !entity.IsDeleted);
            return entities;
        }
    }
}
