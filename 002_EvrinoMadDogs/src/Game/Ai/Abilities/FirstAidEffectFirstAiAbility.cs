/*
 * Heals only when the owner has no kill available. If it can attack and any current target's
 * effective HP is under its Damage, it returns null. Otherwise it picks the ability target with
 * the lowest HP-to-max ratio among those under 15%, or returns null if there is none.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class FirstAidEffectFirstAiAbility : AiAbilityWrapper
    {
        public FirstAidEffectFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var aiEntityWrapper = environment.MyTeam[Owner];

            if (aiEntityWrapper.CanAttack
                && aiEntityWrapper.CurrentTargets.Any(t => t.GetEffectiveHp() < aiEntityWrapper.Damage))
            {
                return null;
            }

            // Example: allies at 10% and 5% both qualify, and the 5% one is chosen.
            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(f => f.GetHitPointsToMaxHitPointsRatio() < 0.15)
                .OrderBy(f => f.GetHitPointsToMaxHitPointsRatio())
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
