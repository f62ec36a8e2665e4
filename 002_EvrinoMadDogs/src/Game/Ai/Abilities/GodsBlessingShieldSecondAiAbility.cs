/*
 * Ranks ability targets below a 40% HP-to-max ratio first, then by higher full weapon damage. It
 * builds the command for the first target, or returns null when the helper lists none.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class GodsBlessingShieldSecondAiAbility : AiAbilityWrapper
    {
        public GodsBlessingShieldSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .OrderBy(f => f.GetHitPointsToMaxHitPointsRatio() < 0.4 ? -1 : 1)
                .ThenByDescending(f => f.GetFullWeaponDamage())
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
