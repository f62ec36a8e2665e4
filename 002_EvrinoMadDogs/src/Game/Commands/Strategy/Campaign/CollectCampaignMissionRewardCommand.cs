namespace Evrino.MadDogs.Game.Commands.Strategy.Campaign
{
    #region Using Directives

    using System;
    using Game.Events;
    using Game.Helpers.Strategy;

    #endregion



    /// <summary>
    /// Command for collecting the reward of the last completed campaign mission.
    /// </summary>
    public class CollectCampaignMissionRewardCommand : StrategyCommand
    {
        #region Properties

        public string CampaignMissionId { get; set; }

        #endregion



        #region Overriden methods

        /// <summary>
        /// Gets execution condition which has to be met in order to command be able to execute.
        /// </summary>
        public override RequirementsBlock GetCondition()
        {
            if (CampaignMissionId == null) throw new InvalidOperationException("CampaignMissionId parameter is not set.");

            return new RequirementsBlock
            {
                { StrategyCommand.Check.CampaignMissionIsExists, CampaignMissionId, OnCheckFailure.Stop },
                { StrategyCommand.Check.CampaignMissionIsLatsCompleted, CampaignMissionId, OnCheckFailure.Continue },
                { StrategyCommand.Check.CampaignMissionHasAwaitingReward, CampaignMissionId, OnCheckFailure.Continue },
            };
        }

        /// <summary>
        /// Do the main job of command.
        /// </summary>
        protected override void Commit(ExecutionContext context)
        {
            var campaignHelper = context.Resolve<CampaignHelper>();
            var mission = context.GameData.GetCampaignMission(CampaignMissionId);

            Items.AddDrop(mission.Reward, context);
            campaignHelper.GetCampaign(campaignHelper.Get(CampaignMissionId)).LastAwardedMissionId = CampaignMissionId;

            // Issue an event.
            context.Events.Add(new CampaignMissionRewardCollectedEvent(CampaignMissionId));
        }

        public override string ToString() => $"{RemoveCommandSuffix(GetType().Name)}, Campaign mission Id: {CampaignMissionId}.";

        #endregion
    }
}
