/*
 * Rerolls the raid missions of every tier at once and records the refresh time on the player.
 * GetCondition requires expired raids and no tier started. Commit gets one entity per tier and
 * gathers the templates the tiers held before. For each tier it then picks from one shuffled pool
 * of templates that match the player's exact level and are not in that set, and otherwise from all
 * passing templates of that tier. Tiers with no candidate are disabled. The static
 * GetOrCreateRaidMissionsByTier is shared with ResetRaidMissionCommand.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    public sealed class UpdateRaidMissionsCommand : StrategyCommand
    {
        public override RequirementsBlock GetCondition()
        {
            var requirement = new RequirementsBlock();
            requirement.Add(Check.HasExpiredRaidMissions);
            requirement.Add(Check.RaidMissionIsNotStarted, RaidMissionTier.Easy);
            requirement.Add(Check.RaidMissionIsNotStarted, RaidMissionTier.Normal);
            requirement.Add(Check.RaidMissionIsNotStarted, RaidMissionTier.Hard);

            return requirement;
        }

        protected override void Commit(ExecutionContext context)
        {
            GameRandom random = context.Random;
            GameData gameData = context.GameData;
            
            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();

            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();

            var raidMissionsEntitiesByTier = GetOrCreateRaidMissionsByTier(context);

            // Only PreviousTemplateId is read, and it is read before the loop below moves each
            // TemplateId into it. So a tier's current template is excluded only if it equals one
            // of these previous ids.
            var currentRaids = new HashSet<string>(
                raidMissionsEntitiesByTier.Values
                    .Select(raidMissionsHelper.GetRaidMission)
                    .Select(e => e.PreviousTemplateId ?? string.Empty),
                System.StringComparer.Ordinal);

            // There is no tier filter here: one pool serves all tiers, and the loop filters by
            // tier when picking.
            var playerAvailableMissions = gameData.GetRaidMissionTemplates().
                Where(b => b.Restrictions.IsPassing(context)).ToList();

            var notCurrentMissionsAvailableByPlayer = playerAvailableMissions.FindAll(
                b => b.Restrictions != null
                    && b.Restrictions.LevelMax == playerHelper.GetPlayer().Level
                    && !currentRaids.Contains(b.Id));

            // Shuffled once for all tiers. Each tier takes the first entry of its own tier, and a
            // template has a single Tier, so no template is given to two tiers.
            random.Shuffle(playerAvailableMissions);
            random.Shuffle(notCurrentMissionsAvailableByPlayer);

            foreach (var raidEntityByTier in raidMissionsEntitiesByTier)
            {
                var raidMissionTier = (RaidMissionTier) (raidEntityByTier.Key);
                var raidEntity = raidEntityByTier.Value;
                var raidComponent = raidMissionsHelper.GetRaidMission(raidEntity);
                // Records the outgoing template. A slot that is already empty keeps its older
                // PreviousTemplateId.
                raidComponent.PreviousTemplateId = raidComponent.TemplateId ?? raidComponent.PreviousTemplateId;
                // For example, for Hard: if the preferred pool has no Hard template, the first
                // shuffled Hard template that passes restrictions is used, and it may repeat a
                // previous one.
                var raidMissionTemplate = notCurrentMissionsAvailableByPlayer.FirstOrDefault(r => r.Tier == raidMissionTier)
                    ?? playerAvailableMissions.FirstOrDefault(r => r.Tier == raidMissionTier);
                if (raidMissionTemplate == null)
                {
                    if (raidEntity.HasComponent<EnabledComponent>()) raidEntity.RemoveComponent<EnabledComponent>();
                    raidEntity.Refresh();

                    raidComponent.TemplateId = null;
                }
                else
                {
                    raidComponent.TemplateId = raidMissionTemplate.Id;
                    if (!raidEntity.HasComponent<EnabledComponent>()) raidEntity.AddComponent(new EnabledComponent());
                    raidEntity.Refresh();

                    context.Events.Add(new RaidMissionBecameAvailableEvent(raidComponent.Tier, raidComponent.TemplateId));
                }
            }      
            
            // Written after all tiers are processed, even when every tier ended up disabled.
            playerHelper.GetPlayer().LastRaidsRefreshTime = context.Time.Ticks;
        }

        /// <summary>
        /// Returns one entity per RaidMissionTier value, keyed by its int value, and creates the
        /// missing ones in the world. Dictionary.Add throws if two existing raid entities report
        /// the same tier.
        /// </summary>
        internal static Dictionary<int, Entity> GetOrCreateRaidMissionsByTier(ExecutionContext context)
        {
            Array raidMissionTierValues = Enum.GetValues(typeof(RaidMissionTier));
            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();
            var raidMissionsEntitiesByTier = new Dictionary<int, Entity>();
            foreach (Entity raidMissionEntity in raidMissionsHelper.List())
            {
                RaidMissionComponent raidMissionComponent = raidMissionsHelper.GetRaidMission(raidMissionEntity);

                var tier = (int)raidMissionComponent.Tier;
                raidMissionsEntitiesByTier.Add(tier, raidMissionEntity);
            }

            //В некоторых ситуациях рейды должны существовать до начала их захода.
            //Если этих сущностей нет, то создаем их.
            foreach (int tier in raidMissionTierValues)
            {
                if (!raidMissionsEntitiesByTier.ContainsKey(tier))
                    raidMissionsEntitiesByTier.Add(tier, EntityWorldUtils.CreateRaidMission(context.GameWorld.World, (RaidMissionTier)tier));
            }

            return raidMissionsEntitiesByTier;
        }
    }
}
