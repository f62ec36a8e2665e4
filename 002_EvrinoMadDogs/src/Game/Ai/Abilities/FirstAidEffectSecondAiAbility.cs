/*
 * Picks the ability target with the lowest HP-to-max ratio among those below 45% and builds its
 * use command. With no such target it returns null.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class FirstAidEffectSecondAiAbility : AiAbilityWrapper
    {
        public FirstAidEffectSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // Example: ratios 0.50, 0.40 and 0.20 leave 0.40 and 0.20, and 0.20 is picked.
            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(f => f.GetHitPointsToMaxHitPointsRatio() < 0.45)
                .OrderBy(f => f.GetHitPointsToMaxHitPointsRatio())
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
