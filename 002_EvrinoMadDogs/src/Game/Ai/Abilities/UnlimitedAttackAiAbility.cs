/*
 * Picks an ally for this ability to target, or gives no command. It needs at least 3 action
 * points. It prefers allies that can kill two or more of their current targets. Otherwise it takes
 * the two highest-damage allies that have more than one target.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;
using Evrino.MadDogs.Utils;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class UnlimitedAttackAiAbility : AiAbilityWrapper
    {
        public UnlimitedAttackAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (environment.ActionPoint < 3)
            {
                return null;
            }
            // A friend qualifies when two or more targets have effective HP strictly below its
            // damage: damage 10 against 8, 9 and 12 counts two.
            var friends = environment.Friends.Where(f => f.CurrentTargets.Count(t => t.GetEffectiveHp() < f.Damage) > 1).ToList();
            if (!friends.Any())
            {
                // The two are picked by damage before the target-count filter, so the fallback can
                // yield zero, one or two allies.
                var topDamagers = environment.Friends.OrderByDescending(f => f.Damage).Take(2).ToHashSet();
                friends = environment.Friends.Where(f => f.CurrentTargets.Count > 1 && topDamagers.Contains(f)).ToList();
            }

            if (!friends.Any())
                return null;

            var abilityTargets = PlaycardsHelper.GetAbilityTargets(Owner, Ability).ToHashSet();

            // The first qualifying friend, in list order, that the ability can reach gets the
            // command; with none, null results.
            return friends.Where(friend => abilityTargets.Contains(friend)).Select(friend => GetUseCommand(friend)).FirstOrDefault();
        }
    }
}
