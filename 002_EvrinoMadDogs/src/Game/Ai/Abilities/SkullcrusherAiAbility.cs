/*
 * Uses the self-centred ability only when its impact zone, generated around the owner's position,
 * contains at least two enemies. The base class still applies its CanUse check.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SkullcrusherAiAbility : SelfAiAbility
    {
        public SkullcrusherAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var attackPoints = Ability.GetImpactZone(environment.GameData)(Owner.Position, 0f);
            var enemyCount = environment.Enemies.Count(e => attackPoints.Contains(e.Position));
            // A single enemy in the zone gives null.
            return enemyCount < 2 ? null : base.GetUseCommand(environment);
        }
    }
}
