using System;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Drone charge limits of the player.
    /// </summary>
    public sealed class DroneHelper : HelperBase
    {
        public DroneHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// The most drone charges the player may hold from free rewards, by the gang level.
        /// </summary>
        public int GetMaximumQuantityForFree()
        {
            return GameData.GetMaximumDroneChargeQuantityByGangLevel(this.Resolve<PlayerHelper>().GangLevel);
        }
    }
}
