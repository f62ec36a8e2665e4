/*
 * Picks an enemy target for the ability. It keeps targets from the helper's list that are alive,
 * not stunned and present in the environment's other-team map. It then ranks first those with HP
 * at most half the owner's full weapon damage, and after that those that could kill the fewest of
 * their own targets. It returns null when no target qualifies.
 */
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class CaptureChainAiAbility : AiAbilityWrapper
    {
        public CaptureChainAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // The ContainsKey filter runs before the indexer in Select. The second sort key counts
            // the target's CurrentTargets whose effective HP is at most the target's Damage, so a
            // target able to finish 0 ranks ahead of one able to finish 2.
            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(t => t.IsAlive && !t.IsStunned && environment.OtherTeam.ContainsKey(t))
                .Select(t => environment.OtherTeam[t])
                .OrderBy(t => t.Hp <= Owner.GetFullWeaponDamage() * 0.5 ? -1 : 1)
                .ThenBy(t => t.CurrentTargets.Count(f => f.GetEffectiveHp() <= t.Damage))
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
