using System;
using System.Collections.Generic;
using System.Linq;

using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Artemis.Utils;
using Evrino.MadDogs.Utils;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Helpers.Strategy
{
    /// <summary>
    /// Provides methods for managing <see cref="CampaignComponent"/>.
    /// </summary>
    public sealed class CampaignHelper : HelperBase
    {
        private const string CAMPAIGN_GROUP = "CAMPAIGN";

        public CampaignHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }

        /// <summary>
        /// Gets campaign by specified campaign mission id.
        /// </summary>
        /// <param name="campaignMissionId">Campaign mission id for which campaign should be returned.</param>
        /// <returns>
        /// Campaign with <see cref="CampaignComponent"/> containing specified campaign mission
        /// id as last completed campaign mission id.
        /// </returns>
        public Entity Get(string campaignMissionId)
        {
            // Unlike Find, this throws when no campaign matches the mission's chapter.
            if (campaignMissionId == null)
                throw new ArgumentNullException("campaignMissionId");

            var entity = Find(campaignMissionId);
            if (entity != null)
                return entity;

            throw new InvalidOperationException("Unable to find campaign with for mission with id '" + campaignMissionId + "'.");
        }

        /// <summary>
        /// Finds campaign by campaign mission id.
        /// </summary>
        /// <param name="campaignMissionId">Campaign mission id for which campaign should be returned.</param>
        /// <returns>
        /// Campaign with <see cref="CampaignComponent"/> containing specified campaign mission
        /// id as last completed campaign mission id if such exists, otherwise null.
        /// </returns>
        public Entity Find(string campaignMissionId)
        {
            if (campaignMissionId == null)
                throw new ArgumentNullException("campaignMissionId");

            // A campaign entity matches when its last completed mission lies in the same chapter
            // chain as the requested mission; entities with no completed mission never match.
            var entities = World.GroupManager.GetEntities(CAMPAIGN_GROUP);
            // GetCampaignMission for an unknown id is resolved before the loop, so its failure
            // mode applies even when there are no campaign entities.
            var campaign = GameData.GetCampaignMission(campaignMissionId).Chapter;
            foreach (var entity in entities)
            {
                if (entity.IsDeleted)
                    continue;

                var campaignComponent = GetCampaign(entity);
                if (campaignComponent?.LastCompletedMissionId == null)
                    continue;

                var lastCompletedMission = GameData.GetCampaignMission(campaignComponent.LastCompletedMissionId);
                if (IsSameCampaign(lastCompletedMission, campaign))
                    return entity;
            }

            return null;
        }

        /// <summary>
        /// Gets next available missions for campaign.
        /// </summary>
        /// <param name="campaignEntity">Campaign for which next missions should be returned.</param>
        /// <returns>
        /// List of <see cref="CampaignMission"/> which are available to play for specified campaign.
        /// Note that result contains only missions to play for specified campaign, even if campaign has
        /// completed other campaign missions. 
        /// </returns>
        public IEnumerable<CampaignMission> GetNextMissions(Entity campaignEntity)
        {
            // The sequence is lazy, so the argument check and campaign lookups run only when it is
            // enumerated.
            if (campaignEntity == null)
                throw new ArgumentNullException("campaignEntity");

            var gameData = GameData;
            var campaign = GetCampaign(campaignEntity);
            // A campaign with no completed mission gives a null last mission, and then no
            // chapter filter applies.
            var lastCampaignMission = GetLastMission(campaignEntity);
            foreach(var campaignMission in gameData.GetCampaignMissions(false))
            {
                if (!IsRequirementsPassed(campaign, campaignMission))
                    continue;

                // Missions whose requirements are met are still skipped unless their chapter
                // shares a chapter chain with the last completed mission.
                if (lastCampaignMission != null && !IsSameCampaign(campaignMission, lastCampaignMission.Chapter))
                    continue;

                yield return campaignMission;
            }
        }

        /// <summary>
        /// Gets missions for which specified campaign mission is dependent. 
        /// </summary>
        /// <param name="campaignMission">Campaign mission for which previous missions should be returned.</param>
        /// <returns>List of <see cref="CampaignMission"/> for which specified campaign mission is dependent.</returns>
        public IEnumerable<CampaignMission> GetPreviousMissions(CampaignMission campaignMission)
        {
            if (campaignMission == null)
                throw new ArgumentNullException("campaignMission");

            // The HashSet removes duplicates when missions are reached through several requirement
            // paths, and the recursion stops at missions already collected.
            var previousMissions = new HashSet<CampaignMission>();
            CollectPreviousMissions(campaignMission, previousMissions);

            return previousMissions;
        }

        /// <summary>
        /// Gets last completed campaign mission.
        /// </summary>
        /// <param name="campaignEntity">Campaign for which last completed mission should be found.</param>
        /// <returns>Last completed campaign mission for specified campaign if campaign has completed missions, otherwise null.</returns>
        public CampaignMission GetLastMission(Entity campaignEntity)
        {
            if (campaignEntity == null)
                throw new ArgumentNullException("campaignEntity");

            var gameData = GameData;
            var campaignComponent = GetCampaign(campaignEntity);

            return campaignComponent.LastCompletedMissionId != null ? gameData.GetCampaignMission(campaignComponent.LastCompletedMissionId) : null;
        }

        /// <summary>
        /// Gets missions for which requirement is currently fulfilled.
        /// </summary>
        /// <returns>List of <see cref="CampaignMission"/> for which requirements are fulfilled.</returns>
        public IEnumerable<CampaignMission> GetAvailableMissions()
        {
            var gameData = GameData;
            var availableMissions = new HashSet<CampaignMission>();
            // Missions without requirements are always available, even with no campaign entities.
            foreach (var campaignMission in gameData.GetCampaignMissions(false))
            {
                if (campaignMission.RequiredMissions.Count == 0)
                    availableMissions.Add(campaignMission);
            }

            foreach (var campaignEntity in List())
            {
                var campaign = GetCampaign(campaignEntity);
                var lastCampaignMission = GetLastMission(campaignEntity);
                foreach (CampaignMission campaignMission in gameData.GetCampaignMissions(false))
                {
                    if (!IsRequirementsPassed(campaign, campaignMission))
                        continue;

                    // Each campaign contributes only the missions in its own chapter chain whose
                    // requirements it has met.
                    if (lastCampaignMission != null && !IsSameCampaign(campaignMission, lastCampaignMission.Chapter))
                        continue;

                    availableMissions.Add(campaignMission);
                }
            }

            // Completed missions are added as well, so they stay playable.
            var completedMissions = GetCompletedMissions();
            foreach (CampaignMission completedMission in completedMissions)
            {
                availableMissions.Add(completedMission);
            }

            return availableMissions;
        }

        /// <summary>
        /// Gets completed missions by all campaigns.
        /// </summary>
        /// <returns>List of <see cref="CampaignMission"/> which are completed in all campaigns.</returns>
        public IEnumerable<CampaignMission> GetCompletedMissions()
        {
            var campaignMissions = new HashSet<CampaignMission>();
            var gameData = GameData;
            foreach (var campaignEntity in List())
            {
                var campaignComponent = GetCampaign(campaignEntity);
                // Campaigns with no completed missions are skipped; a null completed list is
                // treated as empty.
                if (campaignComponent.CompletedMissionIds == null || campaignComponent.CompletedMissionIds.Count <= 0)
                    continue;

                foreach (string missionId in campaignComponent.CompletedMissionIds)
                {
                    var campaignMission = gameData.GetCampaignMission(missionId);
                    campaignMissions.Add(campaignMission);
                }
            }

            return campaignMissions;
        }

        /// <summary>
        /// Returns true if last tutorial mission is already completed in any campaign, false otherwise.
        /// </summary>
        public bool TutorialLastMissionCompleted()
        {
            // Throws if no tutorial last mission is configured.
            var tutorialLastCampaignMission = GameData.CampaignSettings.TutorialLastMission.Id;

            foreach (var campaignEntity in List())
            {
                var campaignComponent = GetCampaign(campaignEntity);

                    if (campaignComponent.CompletedMissionIds != null &&
                        campaignComponent.CompletedMissionIds.Contains(tutorialLastCampaignMission))
                    {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets campaign component from specified campaign entity.
        /// </summary>
        /// <param name="campaignEntity">Entity to get campaign component from.</param>
        /// <returns>Campaign component for campaign entity.</returns>
        /// <exception cref="Evrino.MadDogs.Utils.EntityNotInGroupArgumentException">
        /// Thrown when specified campaign entity is not in "CAMPAIGN" group.
        /// </exception>
        /// <exception cref="Evrino.MadDogs.Utils.EntityMissingComponentException">
        /// Thrown when specified campaign entity doesn't have <see cref="CampaignComponent"/>.
        /// </exception>
        public CampaignComponent GetCampaign(Entity campaignEntity)
        {
            if (campaignEntity == null)
                throw new ArgumentNullException("campaignEntity");

            // The group check runs before the component lookup, so an entity from another group is
            // rejected even when it has a CampaignComponent.
            if (campaignEntity.Group != CAMPAIGN_GROUP)
                throw new EntityNotInGroupArgumentException(CAMPAIGN_GROUP, "campaignEntity");

            var campaign = GetMappedComponent<CampaignComponent>(campaignEntity);
            if (campaign == null)
                throw new EntityMissingComponentException(typeof(CampaignComponent));

            return campaign;
        }

        /// <summary>
        /// Lists all campaigns.
        /// </summary>
        /// <returns>List of all campaigns.</returns>
        public IEnumerable<Entity> List()
        {
            var entities = World.GroupManager.GetEntities(CAMPAIGN_GROUP);
            var result = entities.Where(entity => !entity.IsDeleted);
            return result;
        }

        /// <summary>
        /// Lists all campaigns which fits specified predicates.
        /// </summary>
        /// <param name="predicates">Predicates to filter campaigns.</param>
        /// <returns>List of all campaigns which fits specified predicates.</returns>
        public IEnumerable<Entity> List(params Func<Entity, bool>[] predicates)
        {
            if (predicates == null)
                throw new ArgumentNullException("predicates");

            var entities = List();
            // Predicates are combined with AND and evaluated lazily when the result is enumerated;
            // an empty array returns all campaigns that are not deleted.
            foreach (var predicate in predicates)
                entities = entities.Where(predicate);

            return entities;
        }

        #region Static methods

        private static bool IsRequirementsPassed(CampaignComponent campaign, CampaignMission mission)
        {
            if (campaign == null)
                throw new ArgumentNullException("campaign");

            if (mission == null)
                throw new ArgumentNullException("mission");

            // Requirements count as met only when every required mission id is in the campaign's
            // completed list; a null list fails any mission that has requirements.
            if (mission.RequiredMissions.Count == 0)
                return true;

            foreach (var requiredMission in mission.RequiredMissions)
            {
                if (campaign.CompletedMissionIds == null || !campaign.CompletedMissionIds.Contains(requiredMission.Id))
                    return false;
            }

            return true;
        }

        private static void CollectPreviousMissions(CampaignMission campaignMission, HashSet<CampaignMission> previousMissions)
        {
            if (campaignMission == null)
                throw new ArgumentNullException("campaignMission");

            if (previousMissions == null)
                throw new ArgumentNullException("previousMissions");

            foreach (var requiredMission in campaignMission.RequiredMissions)
            {
                if (previousMissions.Add(requiredMission))
                    CollectPreviousMissions(requiredMission, previousMissions);
            }
        }

        /// <summary>
        /// Returns true when either chapter comes before the other, or is the same chapter, by
        /// following PrevChapter links; chapters on separate chains return false.
        /// </summary>
        public static bool IsSameCampaign(CampaignMission campaignMission, CampaignChapter chapter)
        {
            if (campaignMission == null)
                throw new ArgumentNullException("campaignMission");

            if (chapter == null)
                throw new ArgumentNullException("chapter");

            var campaign = chapter;
            do
            {
                if (campaignMission.Chapter == campaign)
                    return true;

                campaign = campaign.PrevChapter;
            }
            while (campaign != null);

            campaign = campaignMission.Chapter;
            do
            {
                if (chapter == campaign)
                    return true;

                campaign = campaign.PrevChapter;
            }
            while (campaign != null);

            return false;
        }
        #endregion
        /// <summary>
        /// The depth is the longest requirement chain, e.g. a mission requiring A, where A requires
        /// B and B has no requirements, gives 2; a requirement cycle recurses without end.
        /// </summary>
        public static int GetMissionDependencyDepth(CampaignMission campaignMission)
        {
            if (campaignMission == null)
                throw new ArgumentNullException("campaignMission");

            if (campaignMission.RequiredMissions.Count == 0)
            {
                return 0;
            }

            return campaignMission.RequiredMissions.Select(GetMissionDependencyDepth).Max() + 1;
        }
    }
}
