/*
 * Chooses a ground point for the ability by scoring candidate impact zones by how many enemies
 * they cover. It first searches around enemies whose HP is below 70% of the owner's full weapon
 * damage. If that search returns no point, it searches around all enemies. The chosen point
 * becomes a use command built with the resolved GameData, or the method returns null.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game.Ai.Helpers;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class DetonatingBulletAiAbility : AiAbilityWrapper
    {
        public DetonatingBulletAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var abilityTemplate = environment.GameData.GetAbilityTemplate(Ability.TemplateId);
            var abilityUsePoints = PlaycardsHelper.GetAbilityUsePoints(Ability, Owner);
            var zoneGenerator = abilityTemplate.ImpactZone.GetCachedZoneGenerator();

            // The ?? falls through only when the first search returns null, meaning no candidate
            // point around the weaker enemies scored above zero.
            var target =
                FindTargetPoint(environment,
                    environment.Enemies.Where(
                        e => e.Hp < Owner.GetFullWeaponDamage() * 0.7), zoneGenerator, abilityUsePoints)
                ?? FindTargetPoint(environment, environment.Enemies, zoneGenerator, abilityUsePoints);

            if (!target.HasValue) return null;

            var command = AbilityHelper.CreateUseCommand(Ability,
                ServiceProvider.Resolve<GameData>(), Owner, target.Value);

            return command;
        }

        /// <summary>
        /// For each target, the zone generated at its position is intersected with the usable
        /// points. Each resulting point is scored by counting the Enemies entries inside the zone
        /// generated at that point. Only a strictly higher count replaces the best point, so ties
        /// keep the earlier one. The result is null when every score is 0 or the targets are empty.
        /// </summary>
        private static Point? FindTargetPoint(AiEnvironment environment,
            IEnumerable<AiEntityWrapper> targets, ZoneGenerator zoneGenerator, HashSet<Point> groundAreaPoints)
        {
            Point? result = null;

            var maxDamage = 0;
            foreach (var target in targets)
            {
                var targetZone = zoneGenerator.Invoke(target.Position, 0);

                var possibleTargetPoints = targetZone.Intersect(groundAreaPoints);

                foreach (var targetPoint in possibleTargetPoints)
                {
                    var damage = 0;

                    var centralTargetZone = zoneGenerator.Invoke(targetPoint, 0);

                    foreach (var enemy in environment.Enemies)
                        if (centralTargetZone.Contains(enemy.Position))
                            damage++;

                    if (damage > maxDamage)
                    {
                        maxDamage = damage;
                        result = targetPoint;
                    }

                    // Once any point covers three or more enemies, the search stops and returns
                    // the best point found so far.
                    if (damage > 2) return result;
                }
            }

            return result;
        }
    }
}
