using System;
using System.Linq;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Daily reward sets: which set runs for the player now, and whether today's reward is due.
    /// </summary>
    public sealed class DailyRewardHelper : HelperBase
    {
        public DailyRewardHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Finds the daily reward set running now on the player's clock, the latest started first;
        /// null when none runs.
        /// </summary>
        public DailyRewardSet FindSuitableDailyRewardSet()
        {
            var now = this.Resolve<PlayerHelper>().GetPlayerDateTimeNow();

            return GameData.GetDailyRewardSets(false)
                .Where(set => set.StartDateTime <= now && now < set.EndDateTime)
                .OrderByDescending(set => set.StartDateTime)
                .FirstOrDefault();
        }

        /// <summary>
        /// True when the player has a known daily reward set, still has a day of it to take, and
        /// the next daily reward time has come.
        /// </summary>
        public bool TodayRewardIsAvailable()
        {
            var playerHelper = this.Resolve<PlayerHelper>();
            var setId = playerHelper.DailyRewardSetId;
            if (string.IsNullOrEmpty(setId) || !GameData.HasDailyRewardSet(setId))
                return false;

            var player = playerHelper.GetPlayer();
            var dailyRewardSet = GameData.GetDailyRewardSet(setId);
            if (dailyRewardSet.Rewards.Count == 0 || player.DailyRewardDay > dailyRewardSet.LastDay)
                return false;

            return player.NextDailyRewardTime <= this.Resolve<GameTime>().Ticks;
        }
    }
}
