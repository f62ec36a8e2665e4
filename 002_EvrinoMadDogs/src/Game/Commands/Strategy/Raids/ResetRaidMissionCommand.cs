/*
 * Rerolls the raid mission offered for one tier and charges a reset cost. Commit reuses
 * UpdateRaidMissionsCommand.GetOrCreateRaidMissionsByTier so that every tier has an entity, then
 * collects the template ids the tiers currently hold. It prefers a shuffled template of this tier
 * that matches the player's exact level and is held by no tier, and falls back to any passing
 * template of the tier. When nothing qualifies, the tier is disabled and no cost is taken.
 * Otherwise the cost is subtracted, the tier is enabled and an availability event is raised.
 */
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game.Commands.Strategy;
using Evrino.MadDogs.Game.Components;
using Evrino.MadDogs.Game.Components.Strategy;
using Evrino.MadDogs.Game.Events;
using Evrino.MadDogs.Game.Helpers.Strategy;
using Evrino.MadDogs.GameParameters;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Commands.Strategy.Raids
{
    public sealed class ResetRaidMissionCommand : StrategyCommand
    {
        public RaidMissionTier Tier { get; set; }

        /// <summary>
        /// A reset is allowed only when the tier passes both tier checks: enough items to reset,
        /// and its raid not started.
        /// </summary>
        public override RequirementsBlock GetCondition()
        {
            var requirement = new RequirementsBlock();
            requirement.Add(Check.RaidMissionHasEnoughItemsToReset, Tier);
            requirement.Add(Check.RaidMissionIsNotStarted, Tier);

            return requirement;
        }

        protected override void Commit(ExecutionContext context)
        {
            GameRandom random = context.Random;
            GameData gameData = context.GameData;

            PlayerHelper playerHelper = context.Resolve<PlayerHelper>();

            RaidMissionsHelper raidMissionsHelper = context.Resolve<RaidMissionsHelper>();

            var raidMissionsEntitiesByTier = UpdateRaidMissionsCommand.GetOrCreateRaidMissionsByTier(context);

            // Each tier adds its current template, or its previous one when the slot is empty.
            // This way a just-emptied slot still keeps its old template from being rolled again.
            // The Ordinal comparer makes id matching exact.
            var currentRaids = new HashSet<string>(
                raidMissionsEntitiesByTier.Values
                    .Select(raidMissionsHelper.GetRaidMission)
                    .Select(e => e.TemplateId ?? e.PreviousTemplateId ?? string.Empty),
                System.StringComparer.Ordinal);
            
            var playerAvailableMissions = gameData.GetRaidMissionTemplates().
                Where(b => b.Tier == Tier && b.Restrictions.IsPassing(context)).ToList();

            // The preferred pool holds templates whose Restrictions.LevelMax equals the player's
            // level exactly and whose id is not in currentRaids. For example, at level 12 a
            // template with LevelMax 15 can only be picked through the fallback pool.
            var notCurrentMissionsAvailableByPlayer = playerAvailableMissions.FindAll(
                b => b.Restrictions != null 
                    && b.Restrictions.LevelMax == playerHelper.GetPlayer().Level 
                    && !currentRaids.Contains(b.Id));

            var cost = raidMissionsHelper.GetResetCost(Tier);

            random.Shuffle(playerAvailableMissions);
            random.Shuffle(notCurrentMissionsAvailableByPlayer);

            var raidEntity = raidMissionsEntitiesByTier[(int)Tier];
            var raidComponent = raidMissionsHelper.GetRaidMission(raidEntity);
            // Records the outgoing template before it is replaced. A slot that is already empty
            // keeps its older PreviousTemplateId instead of overwriting it with null.
            raidComponent.PreviousTemplateId = raidComponent.TemplateId ?? raidComponent.PreviousTemplateId;
            // Both lists were shuffled above, so taking the first entry is a random pick, and the
            // preferred pool wins whenever it is non-empty.
            var raidMissionTemplate = notCurrentMissionsAvailableByPlayer.FirstOrDefault() ?? playerAvailableMissions.FirstOrDefault();
            if (raidMissionTemplate == null)
            {
                if (raidEntity.HasComponent<EnabledComponent>()) raidEntity.RemoveComponent<EnabledComponent>();
                raidEntity.Refresh();

                raidComponent.TemplateId = null;
            }
            else
            {
                // The cost is charged only when a new template is actually assigned. A null cost
                // makes the reset free.
                if (cost != null)
                {
                    Items.SubtractItem(cost.Item, cost.Quantity, context);
                }

                raidComponent.TemplateId = raidMissionTemplate.Id;
                if (!raidEntity.HasComponent<EnabledComponent>()) raidEntity.AddComponent(new EnabledComponent());
                raidEntity.Refresh();

                context.Events.Add(new RaidMissionBecameAvailableEvent(raidComponent.Tier, raidComponent.TemplateId));
            }
        }

        public override string ToString()
        {
            return string.Format("{0}, Tier: {1}.",
                RemoveCommandSuffix(GetType().Name),
                Tier);
        }
    }
}
