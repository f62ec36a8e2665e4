/*
 * Uses the self ability on a pure coin flip, ignoring the battle state. NextDouble returns a value
 * in [0,1), so the base command is returned about half the time and null otherwise.
 */
using System;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class DodgeBulletSecondAiAbility : SelfAiAbility
    {
        public DodgeBulletSecondAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            return environment.Random.NextDouble() >= 0.5 ? base.GetUseCommand(environment) : null;
        }
    }
}
