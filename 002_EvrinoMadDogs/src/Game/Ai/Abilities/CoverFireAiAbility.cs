/*
 * Decides whether the owner uses its self ability by comparing living allies and enemies against a
 * threshold of half the owner's Damage. It declines when no ally is above the threshold. It uses
 * the ability when no enemy is above it, or when weak enemies outnumber weak allies. Otherwise it
 * declines about 70% of the time, and then uses the ability only if no ally is weak and allies
 * keep more total HP above the threshold than enemies.
 */
using System;
using System.Linq;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;

namespace Evrino.MadDogs.Game.Ai.Abilities
{
    public class CoverFireAiAbility : SelfAiAbility
    {
        public CoverFireAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider)
            : base(owner, ability, serviceProvider)
        {
        }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            var aiEntityWrapper = environment.MyTeam[Owner];

            // Example: with Damage 40, any unit at 20 HP or less counts as weak.
            var criticalDamage = aiEntityWrapper.Damage * 0.5;

            var criticalDamageAlliesCount = environment.Friends.Count(e => e.IsAlive && e.Hp > criticalDamage);

            if (criticalDamageAlliesCount < 1) return null;

            var criticalDamageEnemiesCount = environment.Enemies.Count(e => e.IsAlive && e.Hp > criticalDamage);

            if (criticalDamageEnemiesCount < 1) return base.GetUseCommand(environment);

            var weakEnemiesCount = environment.Enemies.Count(e => e.IsAlive && e.Hp <= criticalDamage);
            var weakAlliesCount = environment.Friends.Count(e => e.IsAlive && e.Hp <= criticalDamage);

            if (weakEnemiesCount > 0 && weakEnemiesCount > weakAlliesCount) return base.GetUseCommand(environment);

            // NextDouble returns a value in [0,1), so about 70% of the calls that reach this line
            // return null.
            if (environment.Random.NextDouble() < 0.7) return null;

            // Each living unit adds Hp minus the threshold, which can be negative: with a
            // threshold of 20, units at 50 and 10 HP add 30 and -10.
            var totalHpWithoutDamageEnemies = environment.Enemies.Where(e => e.IsAlive)
                .Sum(e => e.Hp - criticalDamage);

            var totalHpWithoutDamageAllies = environment.Friends.Where(e => e.IsAlive)
                .Sum(e => e.Hp - criticalDamage);

            if (weakAlliesCount < 1
                && totalHpWithoutDamageAllies > totalHpWithoutDamageEnemies)
                return base.GetUseCommand(environment);

            return null;
        }
    }
}
