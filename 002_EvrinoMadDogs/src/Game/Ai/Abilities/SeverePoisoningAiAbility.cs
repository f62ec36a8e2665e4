/*
 * Uses the area ability centred on the owner when enough enemies fall inside its impact zone
 * without catching too many allies.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SeverePoisoningAiAbility : SelfAiAbility
    {
        public SeverePoisoningAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            // Generates the set of cells the ability would hit from the owner's current position.
            var attackPoints = Ability.GetImpactZone(environment.GameData)(Owner.Position, 0f);

            // Two enemies are normally required, but one is enough when no entry in Friends can
            // attack.
            var minEnemyCount = 2;
            var allFriends = environment.Friends.Count(f => f.CanAttack);
            if (allFriends < 1)
                minEnemyCount = 1;

            var enemyCount = environment.Enemies.Count(e => attackPoints.Contains(e.Position));
            if (enemyCount < minEnemyCount) return null;

            // The owner is excluded, so it never counts as an ally caught in its own zone.
            var friendCount = environment.Friends.Where(f => f != Owner).Count(e => attackPoints.Contains(e.Position));
            if (friendCount > 1) return null;

            // One ally inside the zone is tolerated only when three or more enemies are hit.
            // Example: 2 enemies and 1 ally returns null, while 3 enemies and 1 ally proceeds.
            if (enemyCount < 3 && friendCount > 0) return null;

            return base.GetUseCommand(environment);
        }
    }
}
