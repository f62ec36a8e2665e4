/*
 * Selects an ability target that is stunned, rooted, disarmed, burning or poisoned, with stunned
 * targets ranked first. It builds the use command for the first one, or returns null when none
 * qualify.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class DispellAiAbility : AiAbilityWrapper
    {
        public DispellAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // LINQ OrderBy is stable, so within the stunned group and within the other group the
            // helper's original order is kept.
            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(t => t.IsStunned || t.IsRooted || t.IsDisarmed || t.IsBurning || t.IsPoisoned)
                .OrderBy(t => t.IsStunned ? -1 : 1)
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
