/*
 * Uses the self ability in at most about half of calls. Even then, it only does so when the owner
 * can't kill any current target with its Damage, but some target's effective HP is under 2.2 times
 * that Damage.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class GhostActiveAiAbility : SelfAiAbility
    {
        public GhostActiveAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (environment.Random.NextDouble() > 0.5) return null;

            var source = environment.MyTeam[Owner];

            var canWeKill = source.CurrentTargets.Any(t => t.GetEffectiveHp() < source.Damage);
            if (canWeKill) return null;

            // Example: with Damage 10, a target under 10 effective HP blocks use, while one
            // between 10 and 22 allows it.
            var canTheyKillUs = source.CurrentTargets.Any(t => t.GetEffectiveHp() < source.Damage * 2.2);
            return canTheyKillUs ? base.GetUseCommand(environment) : null;
        }
    }
}
