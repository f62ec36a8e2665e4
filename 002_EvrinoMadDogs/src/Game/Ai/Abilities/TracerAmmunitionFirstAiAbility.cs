/*
 * Marks a target that the owner's attack can nearly finish. This requires at least two action
 * points and an owner that can attack.
 */
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using System;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class TracerAmmunitionFirstAiAbility : AiAbilityWrapper
    {
        public TracerAmmunitionFirstAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (environment.ActionPoint < 2)
                return null;

            var attacker = environment.MyTeam[Owner];

            if (!attacker.CanAttack)
                return null;
            
            // A target qualifies when its effective HP is below 1.5 times the attacker's Damage;
            // for example, Damage 20 admits HP under 30. Among the qualifying targets, the
            // toughest is chosen first, then the one with the highest full weapon damage.
            var target = PlaycardsHelper
                .GetAbilityTargets(Owner, Ability)
                .Where(e => e.GetEffectiveHp() < attacker.Damage * 1.5)
                .OrderByDescending(e => e.GetEffectiveHp())
                .ThenByDescending(e => e.GetFullWeaponDamage())
                .FirstOrDefault();

            return target == null 
                ? null 
                : GetUseCommand(target);
        }
    }
}
