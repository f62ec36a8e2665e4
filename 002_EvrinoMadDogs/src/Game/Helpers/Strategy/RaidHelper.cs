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
    /// Provides methods for managing raids.
    /// </summary>
    public class RaidHelper : HelperBase
    {
        public RaidHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Gets raid reward for specified location and raid type.
        /// </summary>
        /// <param name="locationId">Id of the location to get reward for.</param>
        /// <param name="raidTypeId">Id of the raid type to get reward for.</param>
        /// <returns>Raid reward for specified location and raid type if such exists in game data, null otherwise.</returns>
        public RaidReward GetRaidReward(string locationId, string raidTypeId)
        {
            if (locationId == null)
                throw new ArgumentNullException("locationId");

            if (raidTypeId == null)
                throw new ArgumentNullException("raidTypeId");

            // Returns the first reward whose location and raid type both match exactly
            // (case-sensitive); null when none matches.
            return GameData.GetRaidRewards(false).FirstOrDefault(locationReward =>
                locationReward.LocationMapRestriction.Id == locationId &&
                locationReward.RaidTypeRestriction.Id == raidTypeId);
        }

        /// <summary>
        /// Gets count of raids in progress in specified location.
        /// </summary>
        /// <param name="locationId">Id of the location to count raids in.</param>
        /// <returns>Count of raids in progress in specified location.</returns>
        public int GetTotalRaidsInLocation(string locationId)
        {
            if (locationId == null)
                throw new ArgumentNullException("locationId");

            var time = Resolve<GameTime>();
            var processHelper = Resolve<ProcessesHelper>();

            // Counts only raids that have started and are not finished, matched by the LocationId
            // parameter; raids without that parameter compare as empty and do not match a real id.
            var raidsInProgress = 
                from process in processHelper.List().Select(processHelper.GetProcess)
                where process.Type == ProcessType.Raid
                where !process.IsFinished(time) && process.IsStarted(time)
                where process.Parameters.GetAndCastValueOrDefault("LocationId", string.Empty) ==
                      locationId
                select process;

            return raidsInProgress.Count();
        }
    }
}
