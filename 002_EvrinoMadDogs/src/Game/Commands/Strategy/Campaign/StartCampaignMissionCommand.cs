using Evrino.MadDogs.Game.Events;
using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Game.Commands.Strategy.Campaign
{
    /// <summary>
    /// Starts the campaign mission with playcards and car, starts the battle.
    /// </summary>
    public class StartCampaignMissionCommand : ServerSideCommand
    {
        /// <summary>
        /// Gets or sets the campaign mission identifier.
        /// </summary>
        /// <value>
        /// The campaign mission identifier.
        /// </value>
        public string CampaignMissionId { get; set; }

        /// <summary>
        /// Gets or sets the battle room identifier.
        /// </summary>
        /// <value>
        /// The battle room identifier.
        /// </value>
        public string BattleRoomId { get; set; }

        /// <summary>
        /// Gets or sets the playcard item identifiers.
        /// </summary>
        /// <value>
        /// The playcard item identifiers.
        /// </value>
        public List<int> PlaycardItemIds { get; set; }

        /// <summary>
        /// Gets or sets the car item identifier.
        /// </summary>
        /// <value>
        /// The car item identifier.
        /// </value>
        public int CarItemId { get; set; }

        /// <inheritdoc />
        public override RequirementsBlock GetCondition()
        {
            if(CampaignMissionId == null) throw new InvalidOperationException("CampaignMissionId parameter is not set.");

            RequirementsBlock block = new RequirementsBlock();
            block.Add(Check.CampaignMissionIsExists, CampaignMissionId, OnCheckFailure.Stop);
            block.Add(Check.CampaignMissionIsAvailable, CampaignMissionId, OnCheckFailure.Continue);
            block.Add(Check.AllCampaignRewardsIsCollected, CampaignMissionId, OnCheckFailure.Continue);
            // The energy is only checked here; CompleteCampaignMissionCommand takes it on a victory.
            block.Add(Check.EnoughEnergyForStartCampaignMission, CampaignMissionId, OnCheckFailure.Continue);
            AddSquadChecks(block, BattleRoomId, PlaycardItemIds, CarItemId);
            // After the item checks, which it needs to pass to answer.
            block.Add(Check.CanStartCampaignMission, CampaignMissionId, PlaycardItemIds, CarItemId, OnCheckFailure.Continue);

            return block;
        }

        /// <inheritdoc />
        protected override void Commit(ExecutionContext context)
        {
            TakeSquadToBattle(context, CampaignMissionId, BattleRoomId, PlaycardItemIds, CarItemId,
                out string carTemplateId, out string[] playcardTemplateIds, out string[] itemTemplateIds);

            context.Events.Add(new CampaignMissionStartedEvent(
                CampaignMissionId, BattleRoomId, PlaycardItemIds.Count, itemTemplateIds.Length,
                playcardTemplateIds, itemTemplateIds, carTemplateId));
        }

        /// <inheritdoc />
        public override string ToString() =>
            $"{RemoveCommandSuffix(GetType().Name)}, Campaign mission Id: {CampaignMissionId}, " +
            $"Playcard Ids: {string.Join(", ", PlaycardItemIds?.ToArray() ?? Array.Empty<int>())}, " +
            $"Car Id: {CarItemId}, Battle Room Id: {BattleRoomId}.";
    }
}
