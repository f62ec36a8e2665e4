/*
 * Gathers player progress for checking daily quest requirements. The constructor gets the player
 * and campaign helpers from the service provider and copies the player and gang levels once. The
 * other members query the helpers again on every call.
 */
namespace Evrino.MadDogs.GameParameters
{
    using Evrino.MadDogs.Game.Components.Strategy;
    using Evrino.MadDogs.Game.Helpers.Strategy;
    using System;
    using System.Linq;
    
    public sealed class DailyQuestRequirementContext
    {
        private readonly CampaignHelper campaigns;
        private readonly PlayerHelper player;

        public int PlayerLevel { get; }
        public int GangLevel { get; }

        public string LastCampaignMissionId
        {
            // Takes the last completed mission of the first campaign that List returns, or null
            // when there are no campaigns.
            get => 
                campaigns
                    .List()
                    .Select(campaigns.GetCampaign)
                    .Select(c => c.LastCompletedMissionId)
                    .FirstOrDefault();
        }

        public bool WithoutSplitTests
        {
            get => !player.SplitTests.Any();
        }

        public DailyQuestRequirementContext(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));

            var player = serviceProvider.Resolve<PlayerHelper>();
            this.player = player;
            this.campaigns = serviceProvider.Resolve<CampaignHelper>();

            // The levels are copied here, so a level change after construction is not seen by this
            // instance.
            var playerComponent = player.GetPlayer();
            this.PlayerLevel = playerComponent.Level;
            this.GangLevel = playerComponent.GangLevel;
        }

        public bool HasCompletedMission(string completedMissionId)
        {
            return this.campaigns.GetCompletedMissions().Any(mission => mission.Id == completedMissionId);
        }
        
        public bool InSplitTestGroup(string splitTestGroupId)
        {
            // Matches against the values (group ids), while NotInSplitTest matches against the
            // keys (test ids).
            return this.player.SplitTests.Values.Contains(splitTestGroupId);
        }

        public bool NotInSplitTest(string splitTestId)
        {
            return !this.player.SplitTests.Keys.Contains(splitTestId);
        }
    }
}
