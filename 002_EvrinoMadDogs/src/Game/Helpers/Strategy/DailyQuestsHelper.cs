using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Provides access to the player's active daily quests (the "DAILYQUEST" group).
    /// </summary>
    public sealed class DailyQuestsHelper : HelperBase
    {
        public DailyQuestsHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        public IEnumerable<Entity> List()
        {
            return World.GroupManager.GetEntities(EntityWorldUtils.Groups.DAILY_QUEST).Where(entity => !entity.IsDeleted);
        }

        public Entity Find(string dailyQuestId)
        {
            if (dailyQuestId == null) throw new ArgumentNullException("dailyQuestId");

            return List().FirstOrDefault(entity => GetDailyQuest(entity).Id == dailyQuestId);
        }

        public Entity Get(string dailyQuestId)
        {
            var entity = Find(dailyQuestId);
            if (entity != null) return entity;

            throw new InvalidOperationException("Unable to find daily quest with id '" + dailyQuestId + "'.");
        }

        public DailyQuestComponent GetDailyQuest(Entity dailyQuestEntity)
        {
            if (dailyQuestEntity == null) throw new ArgumentNullException("dailyQuestEntity");

            if (dailyQuestEntity.Group != EntityWorldUtils.Groups.DAILY_QUEST)
                throw new EntityNotInGroupArgumentException(EntityWorldUtils.Groups.DAILY_QUEST, "dailyQuestEntity");

            var dailyQuest = GetMappedComponent<DailyQuestComponent>(dailyQuestEntity);
            if (dailyQuest == null)
                throw new EntityMissingComponentException(typeof(DailyQuestComponent));

            return dailyQuest;
        }

        /// <summary>
        /// Gets the game time (in ticks) of the last daily update moment, the most recent
        /// <c>TimeOnDayUpdate</c> of the real clock not after <paramref name="utcNow"/>, given
        /// that the game clock reads <paramref name="gameTimeNow"/> at <paramref name="utcNow"/>.
        /// Never negative: an update before the start of the game clock gives 0.
        /// </summary>
        public long GetInitLastDailyQuestRefreshTime(DateTime utcNow, TimeSpan gameTimeNow)
        {
            var lastUpdate = utcNow.Date + GameData.DailyQuestSettings.TimeOnDayUpdate;
            while (lastUpdate > utcNow)
                lastUpdate = lastUpdate.AddDays(-1);

            return Math.Max(0L, (gameTimeNow - (utcNow - lastUpdate)).Ticks);
        }
    }
}
