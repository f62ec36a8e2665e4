/*
 * Scans the ability's usable points for the one whose impact zone hits the most enemies while
 * limiting friendly hits, and returns a use command for it or null. The default limits require two
 * enemy hits and tolerate one friendly hit. They loosen when few enemies remain. For templates
 * other than the F1 id, they also loosen when the owner is melee, has no targets and can't move.
 */
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class GrenadeAiAbility : AiAbilityWrapper
    {
        public GrenadeAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var minHitForUse = 2;
            var maxFriendlyFire = 1;
            
            var aliveEnemies = environment.OtherTeam.Count(s => s.Key.IsAlive);
            // With two or fewer living entries in the other-team map, a single enemy hit is
            // enough.
            if (minHitForUse >= aliveEnemies)
            {
                minHitForUse = 1;
            }
            
            var abilityTemplate = environment.GameData.GetAbilityTemplate(Ability.TemplateId);
            // The id is compared case-insensitively. Only templates that don't match can switch to
            // one required hit and zero tolerated friendly hits.
            if (!abilityTemplate.Id.Equals("ItemGrenadeF1", StringComparison.InvariantCultureIgnoreCase))
            {
                var myHero = environment.MyTeam[Owner];
                if (myHero.IsMelee &&
                    myHero.CurrentTargets.Count < 1 &&
                    !myHero.CanMove)
                {
                    minHitForUse = 1;
                    maxFriendlyFire = 0;
                }
            }
            
            var abilityUsePoints = PlaycardsHelper.GetAbilityUsePoints(Ability, Owner);
            var zoneGenerator = abilityTemplate.ImpactZone.GetCachedZoneGenerator();

            var maxHitCount = 0;
            var minFriendlyFire = 0;
            Point? bestPoint = null;

            foreach (var point in abilityUsePoints)
            {
                var curHitCount = 0;
                var curFriendlyFire = 0;

                var curZone = zoneGenerator.Invoke(point, 0);
                foreach (var enemy in environment.Enemies)
                {
                    if (curZone.Contains(enemy.Position)) curHitCount++;
                }

                if (curHitCount < minHitForUse) continue;

                foreach (var friend in environment.Friends)
                {
                    if (curZone.Contains(friend.Position)) curFriendlyFire++;
                }

                // A point is dropped when its friendly hits exceed the limit, unless it hits three
                // or more enemies with at most two friendly hits. Example with a limit of 1: 3
                // enemies and 2 friends is kept, while 2 enemies and 2 friends is skipped.
                if (curFriendlyFire > maxFriendlyFire && (curHitCount < 3 || curFriendlyFire > 2))
                    continue;

                // An equal enemy-hit count replaces the best point only with fewer friendly hits.
                // minFriendlyFire starts at 0 but is overwritten by the first accepted point.
                var doppelGanger = curHitCount == maxHitCount && curFriendlyFire < minFriendlyFire;

                var shouldReplace = !bestPoint.HasValue
                                    || maxHitCount < curHitCount
                                    || doppelGanger;
                if (!shouldReplace) continue;

                bestPoint = point;
                maxHitCount = curHitCount;
                minFriendlyFire = curFriendlyFire;

                // The scan stops at the first accepted point that hits three or more enemies with
                // no friendly hits.
                if (maxHitCount >= 3 && curFriendlyFire == 0)
                {
                    break;
                }
            }

            return bestPoint == null
                ? null
                : AbilityHelper.CreateUseCommand(Ability,
                    ServiceProvider.Resolve<GameData>(), Owner, bestPoint.Value);
        }
    }
}
