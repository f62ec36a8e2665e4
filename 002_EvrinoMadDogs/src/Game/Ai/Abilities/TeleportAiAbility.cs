/*
 * Chooses a cell to teleport the owner to, trying three goals in order. First it tries to land
 * where the main attack can finish a weak enemy. Then, when close to death or idle by chance, it
 * escapes to a safe potential attack position. Finally, if still close to death, it jumps to the
 * least dangerous usable cell. Each landing cell must be clear in MoveGraph.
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
    public class TeleportAiAbility : AiAbilityWrapper
    {
        public TeleportAiAbility(BattleEntity owner, Ability ability, IServiceProvider serviceProvider) : base(owner, ability, serviceProvider) { }

        public override Command GetUseCommand(AiEnvironment environment)
        {
            if (!CanUse())
                return null;
            
            var self = environment.MyTeam[Owner];
            // If a current target would already fall to the owner's Damage, the owner stays put
            // and no teleport is made.
            var wouldDie = self.CurrentTargets.Any(t => t.GetEffectiveHp() < self.Damage);
            if (wouldDie)
                return null;

            var playcardsHelper = environment.ServiceProvider.Resolve<PlaycardsHelper>();
            var moveGraph = environment.ServiceProvider.Resolve<MoveGraph>();

            foreach (var enemy in environment.Enemies)
            {
                // Enemies whose Hp exceeds the owner's Damage are skipped; Hp equal to Damage
                // still qualifies.
                if (enemy.Hp > self.Damage)
                    continue;

                // Cells are sorted by ascending DamageRank, so the first clear one is the least
                // exposed spot from which the enemy can be hit.
                var attackPoints = playcardsHelper
                    .GetAbilityUsePointsFromPosition(self.MainAttack, enemy.Position)
                    .OrderBy(p => environment.DamageRank[p]);

                foreach (var attackPoint in attackPoints)
                {
                    var state = moveGraph.GetState(attackPoint);
                    // Only squares with a clear state (CellState.Clear) are used as landing points.
                    if (state != CellState.Clear)
                        continue;

                    var r = AbilityHelper.CreateUseCommand(Ability, environment.ServiceProvider.Resolve<GameData>(), Owner, attackPoint);
                    return r;
                }
            }

            // Close to death means Hp does not exceed the damage expected on the current cell; for
            // example, Hp 30 against DamageRank 30 qualifies.
            var isCloseToDeath = self.Hp <= environment.DamageRank[self.Position];
            // Because && binds tighter than ||, the escape runs when close to death, or when the
            // owner has no targets and the 40% roll succeeds.
            if (isCloseToDeath || !self.CurrentTargets.Any() && environment.Random.NextDouble() < 0.4)
            {
                foreach (var escapePoint in self.PotentialAttackPosition.Values.SelectMany(p => p))
                {
                    // Escape cells whose expected damage would reach the current Hp are skipped.
                    if (self.Hp <= environment.DamageRank[escapePoint])
                        continue;

                    var state = moveGraph.GetState(escapePoint);
                    if (state != CellState.Clear)
                        continue;

                    var r = AbilityHelper.CreateUseCommand(Ability, environment.ServiceProvider.Resolve<GameData>(), Owner, escapePoint);
                    return r;
                }
            }

            if (!isCloseToDeath)
                return null;

            var point = playcardsHelper.GetAbilityUsePointsFromPosition(Ability, self.Position).OrderBy(p => environment.DamageRank[p]).FirstOrDefault();
            // A result equal to Point.Zero is treated as no usable cell, and null is returned.
            return point == Point.Zero ? null : AbilityHelper.CreateUseCommand(Ability, environment.ServiceProvider.Resolve<GameData>(), Owner, point);
        }
    }
}
