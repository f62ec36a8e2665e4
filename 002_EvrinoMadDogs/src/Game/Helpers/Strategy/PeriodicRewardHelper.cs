using System;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Periodic rewards the player activated with a token (PlayerComponent.PeriodicRewards): each
    /// can be taken once per period until it ends.
    /// </summary>
    public sealed class PeriodicRewardHelper : HelperBase
    {
        public PeriodicRewardHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// True when the player holds the periodic reward, it has not ended and its next reward
        /// time has come.
        /// </summary>
        public bool IsReadyForAwards(string periodicRewardId)
        {
            if (periodicRewardId == null) return false;

            var periodicRewards = this.Resolve<PlayerHelper>().GetPlayer().PeriodicRewards;
            PeriodicRewardInfo rewardInfo;
            if (periodicRewards == null || !periodicRewards.TryGetValue(periodicRewardId, out rewardInfo))
                return false;

            var now = this.Resolve<GameTime>().Ticks;
            return rewardInfo.EndTime > now && rewardInfo.NextRewardTime <= now;
        }

        /// <summary>
        /// Schedules the next reward one period from now.
        /// </summary>
        public void SetNextRewardTime(PeriodicReward periodicReward)
        {
            if (periodicReward == null) throw new ArgumentNullException("periodicReward");

            var rewardInfo = this.Resolve<PlayerHelper>().GetPlayer().PeriodicRewards[periodicReward.Id];
            rewardInfo.NextRewardTime = this.Resolve<GameTime>().Ticks + periodicReward.Period.Ticks;
        }
    }
}
