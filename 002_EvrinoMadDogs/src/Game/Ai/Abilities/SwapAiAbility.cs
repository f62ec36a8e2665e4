/*
 * Looks for a unit to swap places with when that unit would die where it stands but the owner
 * would survive. For an enemy target, it checks whether that enemy is about to kill someone else
 * while the owner could absorb its hit. For an ally target, it compares the expected damage at the
 * ally's cell against both units' effective HP.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SwapAiAbility : AiAbilityWrapper
    {
        public SwapAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // Ordering by a fresh Guid for each element shuffles the targets, so equal candidates
            // are chosen at random.
            var targets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).OrderBy(t => Guid.NewGuid());
            foreach (var target in targets)
            {
                if (environment.OtherTeam.TryGetValue(target, out var enemy))
                {
                    if (enemy.CurrentTargets.Any(t => t != Owner && t.GetEffectiveHp() < enemy.Damage && Owner.GetEffectiveHp() > enemy.Damage))
                    {
                        return GetUseCommand(target);
                    }

                    continue;
                }

                if (target == Owner)
                {
                    continue;
                }

                // Any target that is neither in OtherTeam nor the owner is judged by the expected
                // damage on its cell. Example: ally HP 20, DamageRank 25 and owner HP 40 gives 20
                // < 25 < 40, so the swap is chosen.
                var damageForTarget = environment.DamageRank[target.Position];
                if (target.GetEffectiveHp() < damageForTarget && damageForTarget < Owner.GetEffectiveHp())
                {
                    return GetUseCommand(target);
                }
            }

            return null;
        }
    }
}
