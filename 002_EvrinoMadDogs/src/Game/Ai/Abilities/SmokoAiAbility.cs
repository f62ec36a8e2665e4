/*
 * Chooses a cell at which to aim an area ability so that it covers wounded allies, meaning living
 * friends whose hit-point ratio is below 0.7. Every usable point is scanned, and the wounded
 * allies inside the zone generated there are counted. The best point is kept. A point covering a
 * critically wounded ally overrides the count comparison. When no point covers any wounded ally,
 * null is returned.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.Game.Ai.Helpers;
using Evrino.MadDogs.GameParameters;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class SmokoAiAbility : AiAbilityWrapper
    {
        public SmokoAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var friends = environment.Friends.Where(f => f.IsAlive).ToList();
            var wonded = friends.Where(f => f.HitPointsToMaxHitPointsRatio < 0.7).ToList();

            // With more than three living friends, at least two must be wounded. Teams of three or
            // fewer skip this check, so one wounded ally is enough.
            if (friends.Count > 3 && wonded.Count < 2)
                return null;
            
            var abilityTemplate = environment.GameData.GetAbilityTemplate(Ability.TemplateId);
            
            var attackPoints = PlaycardsHelper.GetAbilityUsePoints(Ability, Owner);
            var impactZoneGenerator = abilityTemplate.ImpactZone.GetCachedZoneGenerator();

            // Sets the starting threshold. With fewer than three friends, a point covering one
            // wounded ally beats 0; otherwise a point must cover at least two allies to beat 1.
            var impactMartix = friends.Count < 3 ? 0 : 1;
            Point? impactPoint = null;
            foreach (var point in attackPoints)
            {
                var zonePoints = impactZoneGenerator(point, 0);
                var closeFriends = wonded.Where(friend => zonePoints.Contains(friend.Position)).ToList();
                if (closeFriends.Count < 1)
                    continue;

                // A critical ally (ratio below 0.15) makes this point win unconditionally and sets
                // the threshold to its count. A later critical point also wins, while a later
                // ordinary point must cover more allies.
                if (closeFriends.Any(f => f.HitPointsToMaxHitPointsRatio < 0.15))
                {
                    impactMartix = closeFriends.Count;
                    impactPoint = point;
                    continue;
                }

                if (closeFriends.Count > impactMartix)
                {
                    impactMartix = closeFriends.Count;
                    impactPoint = point;
                }
            }

            if (impactPoint == null)
                return null;

            var command = AbilityHelper.CreateUseCommand(Ability, ServiceProvider.Resolve<GameData>(), Owner, impactPoint.Value);
            return command;
        }
    }
}
