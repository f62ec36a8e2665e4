/*
 * Places the ability on the enemy with the highest Damage among those the ability can target. It
 * returns null when there are no targets or none of them is an enemy.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Utils;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class TicTacBombAiAbility : AiAbilityWrapper
    {
        public TicTacBombAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // The hash set makes each lookup in the loop cheap, and the empty check returns before
            // any enemies are sorted.
            var targets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();
            if (!targets.Any())
                return null;
            
            var enemies = environment
                .Enemies
                .OrderByDescending(e => e.Damage);
            foreach (var enemy in enemies)
            {
                if (targets.Contains(enemy))
                    return GetUseCommand(enemy);
            }

            return null;
        }
    }
}
