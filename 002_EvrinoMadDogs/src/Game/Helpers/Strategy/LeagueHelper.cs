using System;
using System.Collections.Generic;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// The player's season and league (PlayerComponent.Season and League, by id) and their rewards.
    /// </summary>
    public sealed class LeagueHelper : HelperBase
    {
        public LeagueHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// The player's league, or null when the player has none or it is unknown to game data.
        /// </summary>
        public League PlayerLeague
        {
            get
            {
                var leagueId = this.Resolve<PlayerHelper>().League;
                League league;
                return !string.IsNullOrEmpty(leagueId) && GameData.TryGetLeague(leagueId, out league) ? league : null;
            }
        }

        /// <summary>
        /// The player's season, or null when the player has none or it is unknown to game data.
        /// </summary>
        public Season PlayerSeason
        {
            get
            {
                var seasonId = this.Resolve<PlayerHelper>().Season;
                Season season;
                return !string.IsNullOrEmpty(seasonId) && GameData.TryGetSeason(seasonId, out season) ? season : null;
            }
        }

        /// <summary>
        /// The league the player plays in now: the player's league.
        /// </summary>
        public League CurrentLeague { get { return PlayerLeague; } }

        public PlayerSeasonStatus GetPlayerSeasonStatus(DateTime utcNow)
        {
            var seasonId = this.Resolve<PlayerHelper>().Season;
            if (string.IsNullOrEmpty(seasonId)) return PlayerSeasonStatus.NotSeason;

            var season = PlayerSeason;
            if (season == null) return PlayerSeasonStatus.SeasonInvalid;

            return utcNow >= season.Finish ? PlayerSeasonStatus.Finished : PlayerSeasonStatus.SeasonActive;
        }

        /// <summary>
        /// The case reward slots of the player's league; null without a league.
        /// </summary>
        public IEnumerable<CaseDropSlot> GetSeasonRewards()
        {
            return PlayerLeague?.CaseRewards;
        }

        /// <summary>
        /// The season's own rewards, given to the players of its top league; null for anyone else.
        /// </summary>
        public IEnumerable<ItemWithQuantity> GetUniqueRewards()
        {
            var season = PlayerSeason;
            var league = PlayerLeague;
            if (season == null || league == null || season.TopLeague != league) return null;

            return season.Rewards;
        }
    }
}
