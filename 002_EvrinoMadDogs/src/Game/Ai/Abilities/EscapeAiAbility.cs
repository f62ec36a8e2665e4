/*
 * Decides whether the owner escapes, checking rules in order. It never escapes if CanUse fails. It
 * escapes below 15% HP, or below 33% when no current target's effective HP is under its full
 * weapon damage. It also escapes when the expected damage at its position reaches its effective
 * HP, and otherwise returns null.
 */
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class EscapeAiAbility : SelfAiAbility
    {
        public EscapeAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (!CanUse()) return null;

            if (Owner.GetHitPointsToMaxHitPointsRatio() < 0.15)
                return base.GetUseCommand(environment);

            // Example: at 30% HP with a target whose effective HP is under the owner's full weapon
            // damage, the owner stays to finish that target.
            if (Owner.GetHitPointsToMaxHitPointsRatio() < 0.33
                && !environment.MyTeam[Owner].CurrentTargets.Any(t => t.GetEffectiveHp() < Owner.GetFullWeaponDamage()))
            {
                return base.GetUseCommand(environment);
            }

            if (Owner.GetEffectiveHp() <= environment.DamageRank[Owner.Position])
                return base.GetUseCommand(environment);

            return null;
        }
    }
}
