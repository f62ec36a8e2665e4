/*
 * Picks an ally to receive the ability and returns null if there is none. Only friends that
 * currently have targets are considered. The one with the lowest hit-point ratio is tried first,
 * with higher Damage breaking ties. The first of them that the ability can actually target is
 * used.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Utils;
using System;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class ReflectDamageTargetSecondAiAbility : AiAbilityWrapper
    {
        public ReflectDamageTargetSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // A hash set keeps each membership test inside the loop cheap.
            var targets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();

            var friends = environment
                .Friends
                .Where(f => f.CurrentTargets.Any())
                .OrderBy(f => f.HitPointsToMaxHitPointsRatio)
                .ThenByDescending(f => f.Damage);
            foreach (var friend in friends)
            {
                if (targets.Contains(friend)) return GetUseCommand(friend);
            }

            return null;
        }
    }
}
