/*
 * Uses the ability on the most dangerous target by full weapon damage that is already focused by
 * several friends.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class TracerAmmunitionLastAiAbility : AiAbilityWrapper
    {
        public TracerAmmunitionLastAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var targets = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .OrderByDescending(e => e.GetFullWeaponDamage());
            foreach (var target in targets)
            {
                // Counts the friends whose CurrentTargets include this target. Exactly two is not
                // enough, and three or more triggers the ability.
                var count = 0;
                foreach (var friend in environment.Friends)
                    if (friend.CurrentTargets.Contains(target))
                        count++;

                if (count > 2)
                    return GetUseCommand(target);
            }

            return null;
        }
    }
}
