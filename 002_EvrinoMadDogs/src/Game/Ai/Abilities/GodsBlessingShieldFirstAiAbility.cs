/*
 * Hands out the shield mainly at the start of the mission. After round 1 it declines whenever any
 * friend has current targets. Otherwise it ranks ability targets whose ranged weapon is not a
 * sniper rifle first, then by higher full weapon damage, and builds the command for the first.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class GodsBlessingShieldFirstAiAbility : AiAbilityWrapper
    {
        public GodsBlessingShieldFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // Sums the sizes of every friend's CurrentTargets list, so any single targeting friend
            // makes this nonzero.
            var enemyTargetting = environment.Friends.Sum(f => f.CurrentTargets.Count);

            var gridHelper = environment.ServiceProvider.Resolve<GridHelper>();
            if (gridHelper.GetMission().Round > 1 && enemyTargetting > 0)
                return null;

            // Returns -1 for non-sniper weapons, including when the entity or its ranged weapon is
            // null, and 1 for sniper rifles, so ascending order puts snipers last.
            int mult(BattleEntity f)
            {
                return f?.RangedWeapon?.Type == WeaponType.SniperRifle ? 1 : -1;
            }

            var candidates = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .OrderBy(f => mult(f))
                .ThenByDescending(f => f.GetFullWeaponDamage())
                .ToList();

            return candidates.Any() ? GetUseCommand(candidates.First()) : null;
        }
    }
}
