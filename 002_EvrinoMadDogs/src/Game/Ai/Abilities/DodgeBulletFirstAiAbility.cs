/*
 * In mission round 1, the owner uses its self ability on a coin flip. In later rounds it uses the
 * ability only when the damage expected at the owner's position exceeds 90% of its effective HP.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class DodgeBulletFirstAiAbility : SelfAiAbility
    {
        public DodgeBulletFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var gridHelper = environment.ServiceProvider.Resolve<GridHelper>();

            if (gridHelper.GetMission().Round == 1)
                return environment.Random.NextDouble() >= 0.5 ? base.GetUseCommand(environment) : null;

            var currentDamage = environment.DamageRank[Owner.Position];

            // Example: effective HP 100 gives 90, so a damage rank of 91 triggers use and 90 does
            // not.
            if (Owner.GetEffectiveHp() * 0.9 < currentDamage)
                return base.GetUseCommand(environment);

            return null;
        }
    }
}
