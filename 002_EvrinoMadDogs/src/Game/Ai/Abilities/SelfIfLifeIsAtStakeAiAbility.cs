/*
 * Casts the self ability only when the owner's life is at risk and more than one action point
 * remains. The base class still applies CanUse.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SelfIfLifeIsAtStakeAiAbility : SelfAiAbility
    {
        public SelfIfLifeIsAtStakeAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // The owner counts as at risk when an enemy targeting it has Damage above its
            // effective HP. Example: effective HP 30 against Damage 40 with 2 action points casts;
            // with 1 action point it returns null.
            return environment.Enemies.Any(e => e.CurrentTargets.Contains(Owner) && Owner.GetEffectiveHp() < e.Damage)
                    && environment.ActionPoint > 1
                ? base.GetUseCommand(environment)
                : null;
        }
    }
}
