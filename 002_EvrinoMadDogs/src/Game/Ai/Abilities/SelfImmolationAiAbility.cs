/*
 * Triggers the self-centred ability only when the owner is nearly dead or nearly full, at least
 * two enemies stand within distance 3, and fewer than two friends do.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using Evrino.MadDogs.Utils;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SelfImmolationAiAbility : SelfAiAbility
    {
        public SelfImmolationAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // A ratio of 0.1 or below is the near-death case and 0.80 or above is the healthy
            // case. A middle value such as 0.5 never triggers.
            var lastHitPoint = 0.1 >= Owner.GetHitPointsToMaxHitPointsRatio();
            var fullHitPoint =  0.80 <= Owner.GetHitPointsToMaxHitPointsRatio();
            // Convert.ToInt32 rounds the distance to the nearest integer rather than truncating
            // it. So 3.4 counts as inside range, while 3.6 becomes 4 and falls outside.
            var explodedEnemies = environment.Enemies.Count(e => Convert.ToInt32(Point.Distance(e.Position, Owner.Position)) <= 3);
            var explodedFriend = environment.Friends.Count(e => Convert.ToInt32(Point.Distance(e.Position, Owner.Position)) <= 3);

            if ((lastHitPoint || fullHitPoint) && explodedEnemies > 1 && explodedFriend < 2)
            {
                return base.GetUseCommand(environment);
            }

            return null;
        }
    }
}
